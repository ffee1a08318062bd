/*
 * Sells the tap upgrade for the goku character. Level and cost are restored from PlayerPrefs at
 * start. On click, if goku's power covers the cost, it deducts the cost, doubles the tap gain
 * through setTapAmount and multiplies the cost by 2.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgrade_button_1 : MonoBehaviour {

	public GameObject player, gameManager;
	private double player_score;
	public Text upgradeLevelText, upgradecostText;
	private int upgrade_level;
	private float upgrade_cost;

	void Start () {

		upgrade_level = PlayerPrefs.GetInt ("upgrade_level1", 0);
		upgrade_cost = PlayerPrefs.GetFloat ("upgrade_cost1", 5000.0f);
		upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
	}

	public void onClick(){
		
		player_score = player.GetComponent<goku> ().getPowerLevel ();
		// The score is reported on every click, before the cost is checked.
		gameManager.GetComponent<main> ().reportScoreGoku (player_score);

		if(player_score >= upgrade_cost){
			player.GetComponent<goku> ().setPowerLevel (player_score - upgrade_cost);
			player.GetComponent<goku> ().setTapAmount ();
			upgrade_level ++;
			upgradeLevelText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_level);
			// For example, 5000 becomes 12500, then 31250.
			upgrade_cost = Mathf.Round(upgrade_cost * 2.5f);
			upgradecostText.text = gameManager.GetComponent<main> ().removeZeros (upgrade_cost);
		}
		// State is saved even when nothing was bought.
		PlayerPrefs.SetInt ("upgrade_level1", upgrade_level);
		PlayerPrefs.SetFloat ("upgrade_cost1", upgrade_cost);
	}
}
