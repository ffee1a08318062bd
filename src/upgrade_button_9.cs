using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buys one per-second upgrade for the goku object; the price grows by 1.3x per purchase and both
/// level and price persist in PlayerPrefs.
/// </summary>
public class upgrade_button_9 : MonoBehaviour {

	public GameObject player;
	public GameObject gameManager;

	private double player_score;

	public Text upgradeLevelText;		// Shows upgrade count
	public Text upgradecostText;		// Shows upgrade cost
	private int upgrade_level;			// Upgrade count
	private float upgrade_cost;			// Upgrade cost
	
	// Use this for initialization
	void Start () {
		upgrade_level = PlayerPrefs.GetInt("upgrade_level9", 0);
		// The stored cost is the current price, not the base, so a save keeps the grown price;
		// 1000000 applies only before the first purchase.
		upgrade_cost = PlayerPrefs.GetFloat("upgrade_cost9", 1000000);
		upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
		upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
	}

	// On Click, take away powerlevel
	// Add up per second amount
	// Add upgrade level
	public void onClick() {
		player_score = player.GetComponent<goku>().getPowerLevel();		// Get latest score
		// The score is reported on every click, even when the purchase fails.
		gameManager.GetComponent<main>().reportScoreGoku(player_score);	// Report it to google
		
		if(player_score >= upgrade_cost) {
			// setPowerLevel rounds through Convert.ToInt64, so any fraction left from the
			// subtraction is dropped.
			player.GetComponent<goku>().setPowerLevel(player_score - upgrade_cost);		// Decrease Powerlevel
			player.GetComponent<goku>().setPerSecondAmount(1500);			// Increase per second amount
			upgrade_level++;											// Increase upgrade level
			upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);		// Update upgrade level
			// Rounded each step so the displayed price is whole: 1000000 becomes 1300000, then
			// 1690000.
			upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);			// Update upgrade cost
			upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);			// Update upgrade cost rounded to 3 dp
		}
		
		// Saved on every click, including failed ones, which only rewrites the unchanged values.
		PlayerPrefs.SetInt("upgrade_level9", upgrade_level);
		PlayerPrefs.SetFloat("upgrade_cost9", upgrade_cost);
	}
}
