/*
 * Moves its object left by 3 units per game second, once per FixedUpdate.
 */
using UnityEngine;

public class BlowfishControls : MonoBehaviour {
	public Vector3 velocity = new Vector3(-3, 0, 0);

	void FixedUpdate () {
		transform.position += velocity * Time.deltaTime;
	}
}
