/*
 * Moves the whale only once the shared startFoward flag is set, adding gravity to its velocity
 * each physics step, with speed capped at maxSpeed.
 */
using UnityEngine;

public class WhaleControls : MonoBehaviour {
	public Vector3 gravity;
	Vector3 velocity = Vector3.zero;
	public float maxSpeed = 2f;
	public static bool startFoward=false;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		if(startFoward) {
			velocity += gravity * Time.deltaTime;
			velocity = Vector3.ClampMagnitude (velocity, maxSpeed);
			
			transform.position += velocity * Time.deltaTime;
		}
		
	}
}
