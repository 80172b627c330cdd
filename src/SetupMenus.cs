/*
 * Draws the in-game menu every frame with immediate-mode GUI: the options and leaderboard buttons
 * always appear, and the game-over panel appears only when another script clears showButtons and
 * sets showRestartButtons. These static flags are shared with other scripts, and Start resets them
 * whenever the scene loads. While the game-over panel is drawn, the game stays frozen at timeScale
 * 0 until the restart button reloads the level. Share posts the saved high score to a sharing
 * page.
 */
using UnityEngine;

public class SetupMenus : MonoBehaviour {
	public Texture backgroundTexture;
	public GUIStyle playButton;
	public GUIStyle resetButton;
	public GUIStyle pauseButton;
	public GUIStyle gameOverButton;
	public static bool showButtons=true;
	public static bool showRestartButtons;
	
	public GUIStyle gameOverLabel;
	public GUIStyle facebookButton;
	public GUIStyle twitterButton;
	public GUIStyle leaderboardButton;
	public GUIStyle optionsButton;

// To share custom messages
// http://twitter.com/intent/tweet?text= message &lang= language
	const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	const string FACEBOOK_ADDRESS = "http://www.facebook.com/sharer.php";
	const string TWEET_LANGUAGE = "en";

	

	void Start() {
		// Time.timeScale is global and persists across level loads, so without this a restart
		// would begin frozen.
		Time.timeScale = 1;
		showButtons = true;
		showRestartButtons = false;
	}

	void OnGUI() {
		// Options button
		if(GUI.Button(new Rect(Screen.width-93,5,90,74),string.Empty,optionsButton)) {
			// The flag is static, so it keeps its value after the Menu scene loads and can be read
			// there.
			SetupMainMenu.showOptions = true;
			Application.LoadLevel("Menu");
		}

		// Leaderboard
		if(GUI.Button(new Rect(Screen.width-200,5,90,74),string.Empty,leaderboardButton)) {
			ScoresManager.ShowLeaderboard();
		}

		if (!showButtons) {
			if(showRestartButtons) {
			GUI.Label(new Rect(Screen.width/2-200,Screen.height-150,400,56),string.Empty, gameOverLabel);
			Time.timeScale = 0;
				if(GUI.Button(new Rect(Screen.width/2-95,Screen.height/2-157,190,157),string.Empty,gameOverButton)) {
					Application.LoadLevel (Application.loadedLevelName);
				}
			// Twitter and Facebook share buttons
			if(GUI.Button(new Rect(Screen.width/4-121,(Screen.height/2)-29,243,59),string.Empty,facebookButton)) {
					Share("Facebook");
				}
				if(GUI.Button(new Rect(Screen.width/4*3-121,(Screen.height/2)-29,243,59),string.Empty,twitterButton)) {
					Share ("Twitter"); 
				}

			}

		}
	}

	public static void Share(string socialMedia) {
		// If no high score has been saved, the message shows 0.
		string tweet = "I've played Deep Bubble Rush and here is my high score : "+ PlayerPrefs.GetInt("highScore", 0);

		if (socialMedia == "Facebook") {
			Application.OpenURL(FACEBOOK_ADDRESS+"?u=http://scores.example/bubblerush/highscores.php");
		}
		else if (socialMedia =="Twitter") {
			// Escaping keeps the spaces and colon in the message intact inside the query string.
			Application.OpenURL(TWITTER_ADDRESS +
			                    "?text=" + WWW.EscapeURL(tweet) +
			                    "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
		}
	}
}
