/*
 * Shop button that, when the gohan power level covers upgrade_cost, subtracts the cost, adds 80000
 * to the per-second amount, raises its level and cost, and updates both labels. Level and cost are
 * kept in PlayerPrefs under keys ending in 15 and restored in Start, defaulting to level 0 and
 * cost 600,000,000.
 */
using UnityEngine;
using UnityEngine.UI;

public class gohan_upgrade_button_15 : MonoBehaviour {

    public GameObject player;
    public GameObject gameManager;
    private double player_score;
    public Text upgradeLevelText;
    public Text upgradecostText;
    private int upgrade_level;
    private float upgrade_cost;

    void Start () {
        upgrade_level = PlayerPrefs.GetInt("gohan_upgrade_level15", 0);
        upgrade_cost = PlayerPrefs.GetFloat("gohan_upgrade_cost15", 600000000);
        upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
        upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
    }

    public void onClick () {
        player_score = player.GetComponent<gohan>().getPowerLevel();
        // The score is reported on every click, whether or not the purchase goes through.
        gameManager.GetComponent<main>().reportScoreGohan(player_score);
        if (player_score >= upgrade_cost) {
            player.GetComponent<gohan>().setPowerLevel(player_score - upgrade_cost);
            player.GetComponent<gohan>().setPerSecondAmount(80000);
            upgrade_level++;
            upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
            // Cost is multiplied by 1.3 and rounded, so the first purchase lifts it to about
            // 780,000,000.
            upgrade_cost = Mathf.Round(upgrade_cost * 1.3f);
            upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
        }

        // Saved on every click, even when the check fails.
        PlayerPrefs.SetInt("gohan_upgrade_level15", upgrade_level);
        PlayerPrefs.SetFloat("gohan_upgrade_cost15", upgrade_cost);
    }
}
