/*
 * Holds one static flag, false by default, that outlives scene reloads.
 */
using UnityEngine;

public class SetupMainMenu : MonoBehaviour {
	public static bool showOptions;
}
