/*
 * Sells one upgrade for the gohan character. Level and cost are restored from PlayerPrefs at
 * start. On click it reads the gohan component's power; if that covers the cost, it deducts the
 * cost, passes 1500 to setPerSecondAmount, and raises the cost by 30%.
 */
using UnityEngine;
using UnityEngine.UI;

public class gohan_upgrade_button_9 : MonoBehaviour {

	public GameObject player, gameManager;
	private double player_score;
	public Text upgradeLevelText, upgradecostText;
	private int upgrade_level;
	private float upgrade_cost;

	void Start () {

		upgrade_level = PlayerPrefs.GetInt ("gohan_upgrade_level9", 0);
		upgrade_cost = PlayerPrefs.GetFloat ("gohan_upgrade_cost9", 1000000.0f);
		upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
	}

	public void onClick(){

		player_score = player.GetComponent<gohan> ().getPowerLevel ();
		// The score is reported before the affordability check, so even a click that buys nothing
		// reports it.
		gameManager.GetComponent<main> ().reportScoreGohan (player_score);

		if(player_score >= upgrade_cost){
			player.GetComponent<gohan> ().setPowerLevel (player_score - upgrade_cost);
			player.GetComponent<gohan>().setPerSecondAmount(1500.0f);
			upgrade_level ++;
			upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
			// For example, the starting 1,000,000 becomes 1,300,000 after the first purchase.
			upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
			upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
		}
		// Level and cost are saved on every click, bought or not.
		PlayerPrefs.SetInt ("gohan_upgrade_level9", upgrade_level);
		PlayerPrefs.SetFloat ("gohan_upgrade_cost9", upgrade_cost);
	}
}
