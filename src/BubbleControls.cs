/*
 * Moves its object up by 2 units per game second, once per FixedUpdate.
 */
using UnityEngine;

public class BubbleControls : MonoBehaviour {
	public Vector3 velocity = new Vector3(0, 2, 0);

	void FixedUpdate () {
		transform.position += velocity * Time.deltaTime;
	}
}
