/*
 * Sells one per-second upgrade for goku. Level and cost are restored from PlayerPrefs at start.
 * When power covers the cost, a click deducts it, adds 20000 to goku's per-second gain and raises
 * the cost by 30%. Level and cost are saved after every click.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgrade_button_13 : MonoBehaviour {

	public GameObject player, gameManager;
	private double player_score;
	public Text upgradeLevelText, upgradecostText;
	private int upgrade_level;
	private float upgrade_cost;

	void Start () {

		upgrade_level = PlayerPrefs.GetInt ("upgrade_level13", 0);
		upgrade_cost = PlayerPrefs.GetFloat ("upgrade_cost13", 200000000.0f);
		upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
	}

	public void onClick(){

		player_score = player.GetComponent<goku> ().getPowerLevel ();
		// The score is reported before the affordability check, on every click.
		gameManager.GetComponent<main> ().reportScoreGoku (player_score);

		if(player_score >= upgrade_cost){
			player.GetComponent<goku> ().setPowerLevel (player_score - upgrade_cost);
			player.GetComponent<goku> ().setPerSecondAmount (20000.0f);
			upgrade_level ++;
			upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
			// The starting 200,000,000 becomes about 260,000,000. At this magnitude only float
			// precision is kept.
			upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
			upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
		}
		PlayerPrefs.SetInt ("upgrade_level13", upgrade_level);
		PlayerPrefs.SetFloat ("upgrade_cost13", upgrade_cost);
	}
}
