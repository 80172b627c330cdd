using UnityEngine;

public class ArcadeManager : MonoBehaviour {
	public static bool blowfishRunAway;

	// Statics survive the restart's scene reload.
	void Start () {
		blowfishRunAway = false;
	}
}
