/*
 * Marks the water surface: it destroys bubbles that reach it and sets PlayerControls.playerInWater
 * as the player crosses it, playing a sound on exit.
 */
using UnityEngine;

public class TopTrigger : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider) {
		if(collider.tag == "Bubble") {
			Destroy(collider.gameObject);
		}
		else if(collider.tag == "Player") {
			PlayerControls.playerInWater = false;
		}
	}

	void OnTriggerExit2D(Collider2D collider) {
		if(collider.tag == "Player") {
			PlayerControls.playerInWater = true;
			audio.Play();
		}
	}
}
