using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buys +15000 per second for vegeta; the price grows 1.3x each purchase and persists.
/// </summary>
public class vegeta_upgrade_button_12 : MonoBehaviour {

	public GameObject player;		// Vegeta
	public GameObject gameManager;	// Game controls

	private double player_score;		// Stores players power level
	
	public Text upgradeLevelText;		// Shows upgrade count
	public Text upgradecostText;		// Shows upgrade cost
	private int upgrade_level;			// Upgrade count
	private float upgrade_cost;			// Upgrade cost
	
	// Use this for initialization
	void Start () {
		upgrade_level = PlayerPrefs.GetInt("vegeta_upgrade_level12", 0);
		// Stores the current price, not the base; 70000000 applies only before the first save.
		upgrade_cost = PlayerPrefs.GetFloat("vegeta_upgrade_cost12", 70000000);
		upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
	}

	// On Click, take away powerlevel
	// Add up per second amount
	// Add upgrade level
	public void onClick() {
		player_score = player.GetComponent<vegeta>().getPowerLevel();		// Get latest score
		gameManager.GetComponent<main>().reportScoreVegeta(player_score);	// Report it to google
		
		if(player_score >= upgrade_cost) {
			player.GetComponent<vegeta>().setPowerLevel(player_score - upgrade_cost);		// Decrease Powerlevel
			player.GetComponent<vegeta>().setPerSecondAmount(15000);			// Increase per second amount
			upgrade_level++;											// Increase upgrade level
			upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);		// Update upgrade level
			// Example: 70000000 becomes 91000000, then 118300000.
			upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);			// Update upgrade cost
			upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);			// Update upgrade cost rounded to 3 dp
		}
		
		// Saved on every click, even when nothing was bought.
		PlayerPrefs.SetInt("vegeta_upgrade_level12", upgrade_level);
		PlayerPrefs.SetFloat("vegeta_upgrade_cost12", upgrade_cost);
	}
}
