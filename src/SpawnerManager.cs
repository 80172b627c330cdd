/*
 * Spawns enemies and bubbles ahead of the player on timers. Start rolls the whale and bird
 * intervals, finds the player by tag, then schedules each spawn method with InvokeRepeating. Each
 * method copies a prefab to a point offset to the right of the player's current x, at a fixed or
 * random height and depth, and attaches a control script by name. Spawning a whale sets
 * ArcadeManager.blowfishRunAway, which stops blowfish and bird spawns while it stays set.
 */
using UnityEngine;

public class SpawnerManager : MonoBehaviour {
	public GameObject mineObject;
	public GameObject blowfishObject;
	public GameObject whaleObject;
	public GameObject bubbleObject;
	public GameObject birdObject;
	public GameObject smallBubbleObject;

	public float spawnMineTime;
	public float spawnBlowfishTime;
	public float spawnBubbleTime;
	public float spawnDelay;
	public float spawnWhaleDelay;
	float spawnWhaleTime;
	float spawnBirdTime;

	GameObject player_go;

	// Use this for initialization
	void Start () {
		// These intervals are rolled once, so every repeat of the whale and bird spawns keeps that
		// same period for the scene.
		spawnWhaleTime = Random.Range(15f, 35f);
		spawnBirdTime = Random.Range(4f, 8f);
		// Every spawn method reads player_go, so the scene needs an object tagged Player when
		// Start runs.
		player_go = GameObject.FindGameObjectWithTag("Player");

		InvokeRepeating("SpawnMine", spawnDelay, spawnMineTime);
		InvokeRepeating("SpawnBlowfish", spawnDelay, spawnBlowfishTime);
		InvokeRepeating("SpawnWhale", spawnWhaleDelay, spawnWhaleTime);
		InvokeRepeating("SpawnBubble", spawnDelay, spawnBubbleTime);
		InvokeRepeating("SpawnBird", spawnDelay, spawnBirdTime);
	}
	//Mine
	void SpawnMine() {
		Vector3 mine_pos = player_go.transform.position;
		mine_pos.x += 26f;
		// Height falls between -10.4 and -5.6 whatever the argument order.
		mine_pos.y = Random.Range(-5.6f, -10.4f);
		mine_pos.z = -4.9f;
		GameObject mine_go = Instantiate(mineObject, mine_pos, Quaternion.Euler(0,0,0)) as GameObject;
		mine_go.AddComponent("MineControls");
	}
	//Blowfish
	void SpawnBlowfish() {
		if(!ArcadeManager.blowfishRunAway) {
			Vector3 fish_pos = player_go.transform.position;
			fish_pos.x += 24f;
			// The int 4 is widened to float, giving a height between -4 and 4.
			fish_pos.y = Random.Range(4, -4f);
			fish_pos.z = -5.5f;
			GameObject fish_go = Instantiate(blowfishObject, fish_pos, Quaternion.Euler(0,0,0)) as GameObject;
			fish_go.AddComponent("BlowfishControls");
		}
	}
	//Whale
	void SpawnWhale() {
		Vector3 whale_pos = player_go.transform.position;
		whale_pos.x += 36;
		whale_pos.y = 0.2f;
		whale_pos.z = -6f;
		GameObject whale = Instantiate(whaleObject,whale_pos,Quaternion.Euler(0,0,12.92f)) as GameObject;
		whale.AddComponent("WhaleControls");
		// From the first whale on, SpawnBlowfish and SpawnBird skip spawning.
		ArcadeManager.blowfishRunAway = true;
	}
	//Bubble
	void SpawnBubble() {
		Vector3 bubble_pos = player_go.transform.position, bubble_scale;
		bubble_pos.x += Random.Range(24, 32f);

		bubble_pos.y = Random.Range(-4.8f, -7f);
		bubble_pos.z = -5f;
		GameObject bubble = Instantiate(bubbleObject, bubble_pos, Quaternion.Euler(0,0,0)) as GameObject;
		bubble_scale = bubble.transform.localScale;
		// One random value is used for both axes, so the bubble keeps its shape at 0.5 to 1 times
		// size; z is left as it was.
		float randomScale = Random.Range(0.5f,1f);
		bubble_scale.y = randomScale;
		bubble_scale.x = randomScale;
		bubble.transform.localScale = bubble_scale;


		bubble.AddComponent("BubbleControls");
	}
	//Bird
	void SpawnBird() {
		if(!ArcadeManager.blowfishRunAway) {
			Vector3 bird_pos = player_go.transform.position;
			bird_pos.x += 28;
			bird_pos.y = 6.3f;
			GameObject bird = Instantiate(birdObject,bird_pos,Quaternion.Euler(0,0,0)) as GameObject;
			bird.AddComponent("BirdControls");
		}
	}

}
