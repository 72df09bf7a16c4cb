/*
 * Keeps a player's running score, which AddScore raises by the given points.
 */
using UnityEngine;

public class PlayerControls : MonoBehaviour {
	public int score;

	public void AddScore(int points){
		score += points;
	}
}
