using UnityEngine;

public class HazardSprite_Thunder : MonoBehaviour {

	private Animator animator;

	private float loopduration = 0.5f;
	private float looptimer;
	private int randomstate;
		
	// Use this for initialization
	void Start () {
	
		animator = GetComponent<Animator>();
		//disable animator, so it doesn't iterate thru anim at the start
		animator.SetInteger("State", 0);
		
		looptimer = loopduration;
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
		    gameObject.SetActive(false);
		}
	}
	
	void Update ()
	{
		looptimer -= Time.deltaTime;
		
		// Int Range excludes the max, so states are 0 to 2. A new value is drawn every frame but
		// only applied every 0.5 s.
		randomstate = Random.Range(0,3);
		
		if(looptimer <= 0)
		{
			animator.SetInteger("State", randomstate);
			looptimer = loopduration;
		}
	}
}
