using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buys a doubling of vegeta's tap amount; the price grows 2.5x each purchase and persists.
/// </summary>
public class vegeta_upgrade_button_1 : MonoBehaviour {
	
	public GameObject player;		// Vegeta
	public GameObject gameManager;	// Game controls
	
	private double player_score;		// Stores players power level
	
	public Text upgradeLevelText;		// Shows upgrade count
	public Text upgradecostText;		// Shows upgrade cost
	private int upgrade_level;			// Upgrade count
	private float upgrade_cost;			// Upgrade cost

	void Start() {
		upgrade_level = PlayerPrefs.GetInt("vegeta_upgrade_level1", 0);
		// Stores the current price, not the base; 5000 is used only before the first save.
		upgrade_cost = PlayerPrefs.GetFloat("vegeta_upgrade_cost1", 5000);
		upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
	}

	// On Click, take away powerlevel
	// Add tap amount by multiplicative 2
	// Add upgrade level
	public void onClick() {
		player_score = player.GetComponent<vegeta>().getPowerLevel();		// Get latest score
		// Reported on every click, whether or not the purchase succeeds.
		gameManager.GetComponent<main>().reportScoreVegeta(player_score);	// Report it to google
		
		if(player_score >= upgrade_cost) {
			player.GetComponent<vegeta>().setPowerLevel(player_score - upgrade_cost);		// Decrease Powerlevel
			player.GetComponent<vegeta>().setTapAmount();					// Increase tap amount
			upgrade_level++;											// Increase upgrade level
			upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);		// Update upgrade level
			// Example: 5000 becomes 12500, then 31250.
			upgrade_cost = Mathf.Round(upgrade_cost * 2.5f);			// Update upgrade cost
			upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);			// Update upgrade cost rounded to 3 dp
		}
		
		// Saved on every click, even when nothing was bought.
		PlayerPrefs.SetInt("vegeta_upgrade_level1", upgrade_level);
		PlayerPrefs.SetFloat("vegeta_upgrade_cost1", upgrade_cost);
	}
}
