/*
 * Sends the three characters' power levels to the leaderboards, then opens the leaderboard screen.
 */
using UnityEngine;

public class leaderboard : MonoBehaviour {

	public GameObject gameManager;

	// Shows default leaderboard
	public void leaderBoard(){
		gameManager.GetComponent<main>().reportAll();
		Social.ShowLeaderboardUI();
	}
}
