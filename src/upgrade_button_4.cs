/*
 * Sells one per-second upgrade for goku. Level and cost are restored from PlayerPrefs at start.
 * When goku's power covers the cost, a click deducts it, adds 6 to the per-second gain and raises
 * the cost by 30%, rounded to a whole number.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgrade_button_4 : MonoBehaviour {

	public GameObject player, gameManager;
	private double player_score;
	public Text upgradeLevelText, upgradecostText;
	private int upgrade_level;
	private float upgrade_cost;

	void Start () {

		upgrade_level = PlayerPrefs.GetInt ("upgrade_level4", 0);
		upgrade_cost = PlayerPrefs.GetFloat ("upgrade_cost4", 1000.0f);
		upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
	}

	public void onClick(){

		player_score = player.GetComponent<goku> ().getPowerLevel ();
		// The score is reported before the affordability check, on every click.
		gameManager.GetComponent<main> ().reportScoreGoku (player_score);

		if(player_score >= upgrade_cost){
			player.GetComponent<goku> ().setPowerLevel (player_score - upgrade_cost);
			player.GetComponent<goku> ().setPerSecondAmount (6f);
			upgrade_level ++;
			upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
			// For example, 1000 becomes 1300, then 1690.
			upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
			upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
		}
		// Level and cost are saved on every click.
		PlayerPrefs.SetInt ("upgrade_level4", upgrade_level);
		PlayerPrefs.SetFloat ("upgrade_cost4", upgrade_cost);
	}
}
