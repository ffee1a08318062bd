/*
 * Sells repeatable upgrade tier 6. When the vegeta component's power level covers the cost,
 * onClick subtracts the cost, passes 40 to setPerSecondAmount and multiplies the cost by 1.3 with
 * rounding. Start restores the level and the cost (default 50000) from PlayerPrefs keys ending in
 * 6.
 */
using UnityEngine;
using UnityEngine.UI;

public class vegeta_upgrade_button_6 : MonoBehaviour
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
        upgrade_level = PlayerPrefs.GetInt("vegeta_upgrade_level6", 0);
        upgrade_cost = PlayerPrefs.GetFloat("vegeta_upgrade_cost6", 50000);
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
            player.GetComponent<vegeta>().setPerSecondAmount(40);
            upgrade_level += 1;
            upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);

            // Example: 50000 becomes 65000, then 84500.
            upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
            upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);



        }
        // Both values are saved even when nothing was bought.
        PlayerPrefs.SetInt("vegeta_upgrade_level6", upgrade_level);
        PlayerPrefs.SetFloat("vegeta_upgrade_cost6", upgrade_cost);
    }
}
