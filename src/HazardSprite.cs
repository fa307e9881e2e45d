using UnityEngine;

public class HazardSprite : MonoBehaviour {

	private Animator animator;
	
	private float explosionduration = 0.75f;
	private float explosiontimer;
	private bool explosioncheck;
	
	// Use this for initialization
	void Start () {
	
		animator = GetComponent<Animator>();
		//disable animator, so it doesn't iterate thru anim at the start
		animator.SetInteger("State", 0);
		
		explosiontimer = explosionduration;
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
			// State 1 starts the explosion animation.
			animator.SetInteger("State", 1);
			explosioncheck = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(explosioncheck)
		{
			// The timer only runs after a hit.
			explosiontimer -= Time.deltaTime;
		}
		
		if(explosiontimer <= 0)
		{
		    // Hidden 0.75 s after the hit, once the explosion has played.
		    gameObject.SetActive(false);
		}
	}
}
