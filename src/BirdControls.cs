/*
 * Moves its object left by 4 units per game second, once per FixedUpdate.
 */
using UnityEngine;

public class BirdControls : MonoBehaviour {
	public Vector3 velocity = new Vector3(-4, 0, 0);

	void FixedUpdate () {
		transform.position += velocity * Time.deltaTime;
	}
}
