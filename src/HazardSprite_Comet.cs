/*
 * Disables its own object when a Player-tagged collider enters its trigger.
 */
using UnityEngine;

public class HazardSprite_Comet : MonoBehaviour
{
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Player")
		{
		    gameObject.SetActive(false);
		}
	}
}
