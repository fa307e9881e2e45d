/*
 * Hides the renderer at start and shows it once the player's y minus this object's y is at most
 * triggerproximity. When that difference drops to triggerproximityexiting (-10) or below, it hides
 * the renderer again and re-arms HasTriggered.
 */
using UnityEngine;

public class SpriteRendering : MonoBehaviour {
	public bool HasTriggered;
	float ypos ;
	public float playerproximity;
	public float triggerproximity = 10f;
	public float triggerproximityexiting = -10f;
	

	// Use this for initialization
	void Start () {
		renderer.enabled =  false;
	}
	
	// Update is called once per frame
	void Update () {
		ypos = gameObject.transform.position.y;
		playerproximity = AstroController.ypos - ypos;
		
		if(playerproximity <= triggerproximity && HasTriggered== false){
			HasTriggered = true;
			renderer.enabled = true;
		}
		
		
		if (triggerproximityexiting >= playerproximity){
			HasTriggered = false;
			renderer.enabled = false;
		}
	}
}
