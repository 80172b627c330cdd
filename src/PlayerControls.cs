/*
 * Holds one static flag, true at start, that outlives scene reloads.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour {
	public static bool playerInWater = true;
}
