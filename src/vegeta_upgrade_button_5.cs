/*
 * Sells repeatable upgrade tier 5. When the vegeta component's power level covers the cost,
 * onClick subtracts the cost, passes 20 to setPerSecondAmount and multiplies the cost by 1.3 with
 * rounding. Start restores the level and the cost (default 10000) from PlayerPrefs keys ending in
 * 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class vegeta_upgrade_button_5 : MonoBehaviour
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
        upgrade_level = PlayerPrefs.GetInt("vegeta_upgrade_level5", 0);
        upgrade_cost = PlayerPrefs.GetFloat("vegeta_upgrade_cost5", 10000);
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
            player.GetComponent<vegeta>().setPerSecondAmount(20);
            upgrade_level += 1;
            upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);

            // Example: 10000 becomes 13000, then 16900.
            upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
            upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);



        }
        // Both values are saved even when nothing was bought.
        PlayerPrefs.SetInt("vegeta_upgrade_level5", upgrade_level);
        PlayerPrefs.SetFloat("vegeta_upgrade_cost5", upgrade_cost);
    }
}
