/*
 * Sells one per-second upgrade for goku, starting at a cost of 5,000,000. Level and cost are
 * restored from PlayerPrefs at start. When power covers the cost, a click deducts it, adds 3000 to
 * goku's per-second gain and raises the cost by 30%.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgrade_button_10 : MonoBehaviour {

	public GameObject player, gameManager;
	private double player_score;
	public Text upgradeLevelText, upgradecostText;
	private int upgrade_level;
	private float upgrade_cost;

	void Start () {

		upgrade_level = PlayerPrefs.GetInt ("upgrade_level10", 0);
		upgrade_cost = PlayerPrefs.GetFloat ("upgrade_cost10", 5000000.0f);
		upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
	}

	public void onClick(){

		player_score = player.GetComponent<goku> ().getPowerLevel ();
		// The score is reported before the affordability check, so even a failed click reports it.
		gameManager.GetComponent<main> ().reportScoreGoku (player_score);

		if(player_score >= upgrade_cost){
			player.GetComponent<goku> ().setPowerLevel (player_score - upgrade_cost);
			player.GetComponent<goku> ().setPerSecondAmount(3000.0f);
			upgrade_level ++;
			upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
			// For example, 5,000,000 becomes 6,500,000 after one purchase.
			upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
			upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
		}
		// Level and cost are saved on every click.
		PlayerPrefs.SetInt ("upgrade_level10", upgrade_level);
		PlayerPrefs.SetFloat ("upgrade_cost10", upgrade_cost);
	}
}
