/*
 * Sells repeatable upgrade tier 14. When the vegeta component's power level covers the cost,
 * onClick subtracts the cost, passes 30000 to setPerSecondAmount and multiplies the cost by 1.3.
 * Start restores the level and cost from PlayerPrefs keys ending in 14, so onClick relies on Start
 * having run.
 */
using UnityEngine;
using UnityEngine.UI;

public class vegeta_upgrade_button_14 : MonoBehaviour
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
        upgrade_level = PlayerPrefs.GetInt("vegeta_upgrade_level14", 0);
        upgrade_cost = PlayerPrefs.GetFloat("vegeta_upgrade_cost14", 400000000);
        upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
        upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
    }

    public void onClick()
    {
        // The score is reported to main on each click before affordability is checked.
        player_score = player.GetComponent<vegeta>().getPowerLevel();
        gameManager.GetComponent<main>().reportScoreVegeta(player_score);
        if (player_score >= upgrade_cost)
        {

            player.GetComponent<vegeta>().setPowerLevel(player_score - upgrade_cost);
            player.GetComponent<vegeta>().setPerSecondAmount(30000);
            upgrade_level += 1;
            upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);

            // Example: 400000000 becomes roughly 520000000, then roughly 676000000.
            upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
            upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);



        }
        // Both values are saved even when nothing was bought, rewriting them unchanged.
        PlayerPrefs.SetInt("vegeta_upgrade_level14", upgrade_level);
        PlayerPrefs.SetFloat("vegeta_upgrade_cost14", upgrade_cost);
    }
}
