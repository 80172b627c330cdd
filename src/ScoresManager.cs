/*
 * A static helper that opens the platform leaderboard UI through Social.
 */
using UnityEngine;

public class ScoresManager : MonoBehaviour {
	public static void ShowLeaderboard () {
		Social.ShowLeaderboardUI();
	}
}
