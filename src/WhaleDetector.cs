/*
 * Reacts to a whale entering this trigger: it plays a sound, stops blowfish and birds, and starts
 * whale movement. Start resets both statics for each scene.
 */
using UnityEngine;

public class WhaleDetector : MonoBehaviour {
	public static string previousCollider;

	void OnTriggerEnter2D(Collider2D collider) {
		if(collider.tag == "Whale") { 
			if(previousCollider != collider.tag) { // play only once
				audio.Play ();
				ArcadeManager.blowfishRunAway = true;
				Debug.Log ("Whale detected");
				WhaleControls.startFoward = true;
			}
			previousCollider = collider.tag;
		}
	}

	void Start() {
		previousCollider = string.Empty;
		WhaleControls.startFoward = false;
	}
}
