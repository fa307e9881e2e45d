/*
 * Spins the object about its z axis at speed degrees per second, 100 by default. The spin starts
 * once the player's y minus the object's y reaches triggerproximity or less, and it never stops.
 */
using UnityEngine;

public class Move_Rotate : MonoBehaviour {

	public bool HasTriggered;
	
	public float speed = 100f;
	
	float ypos ;
	public float playerproximity;
	public float triggerproximity = 10f;
	
	// Update is called once per frame
	void Update () {
		
		ypos = gameObject.transform.position.y;
		playerproximity = AstroController.ypos - ypos;
		
		if(playerproximity <= triggerproximity && HasTriggered == false){
			HasTriggered = true;
		}

		if (HasTriggered == true){

			transform.Rotate (Vector3.forward * Time.deltaTime * speed);
		}
	}
}
