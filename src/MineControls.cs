/*
 * Moves its object left by 2 units per game second, once per FixedUpdate.
 */
using UnityEngine;

public class MineControls : MonoBehaviour {
	public Vector3 velocity = new Vector3(-2, 0, 0);

	void FixedUpdate () {
		transform.position += velocity * Time.deltaTime;
	}
}
