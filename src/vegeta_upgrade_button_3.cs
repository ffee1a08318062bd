/*
 * Sells repeatable upgrade tier 3. When the vegeta component's power level covers the cost,
 * onClick subtracts the cost, passes 3 to setPerSecondAmount and multiplies the cost by 1.3 with
 * rounding. Start restores the level and the cost (default 100) from PlayerPrefs keys ending in 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class vegeta_upgrade_button_3 : MonoBehaviour
{
    public GameObject player;
    public GameObject gameManager;
    private double player_score;
    public Text upgradeLevelText;
    public Text upgradecostText;
    private int upgrade_level;
    private float upgrade_cost;
    // Use this for initialization
    void Start()
    {
        upgrade_level = PlayerPrefs.GetInt("vegeta_upgrade_level3", 0);
        upgrade_cost = PlayerPrefs.GetFloat("vegeta_upgrade_cost3", 100);
        upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
        upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
    }

    public void onClick()
    {
        // The score is reported to main on each click, even when the purchase fails.
        player_score = player.GetComponent<vegeta>().getPowerLevel();
        gameManager.GetComponent<main>().reportScoreVegeta(player_score);
        // The float cost is widened to double here, and an exactly equal score still buys.
        if (player_score >= upgrade_cost)
        {

            player.GetComponent<vegeta>().setPowerLevel(player_score - upgrade_cost);
            player.GetComponent<vegeta>().setPerSecondAmount(3);
            upgrade_level += 1;
            upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);

            // Example: 100 becomes 130, then 169.
            upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
            upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);



        }
        // Both values are saved even when nothing was bought.
        PlayerPrefs.SetInt("vegeta_upgrade_level3", upgrade_level);
        PlayerPrefs.SetFloat("vegeta_upgrade_cost3", upgrade_cost);
    }
}
