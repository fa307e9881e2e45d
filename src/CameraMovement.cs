using UnityEngine;

public class CameraMovement : MonoBehaviour {
	public GameState gamestate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		


		//Keeps the camera fixed horizontally at x = 0.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, 0.0f, 0.0f), transform.position.y,  transform.position.z);

	
	}
}
