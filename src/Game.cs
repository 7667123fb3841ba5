using UnityEngine;

/// <summary>
/// The game: its Start starts the game, which lets the enemy tanks move.
/// </summary>
public class Game : MonoBehaviour {
	
	public static bool gameStarted;		// Whether the game has started
	
	void Start () {
		gameStarted = true;
	}
}
