/*
 * Shop button that spends gohan's power to double its tap amount. When the power level covers
 * upgrade_cost, onClick subtracts the cost, calls setTapAmount, raises its own level and cost, and
 * updates both labels. Level and cost are restored in Start from PlayerPrefs, defaulting to level
 * 0 and cost 5000.
 */
using UnityEngine;
using UnityEngine.UI;

public class gohan_upgrade_button_1 : MonoBehaviour {

    public GameObject player;
    public GameObject gameManager;
    private double player_score;
    public Text upgradeLevelText;
    public Text upgradecostText;
    private int upgrade_level;
    private float upgrade_cost;

    void Start () {
        upgrade_level = PlayerPrefs.GetInt("gohan_upgrade_level1", 0);
        upgrade_cost = PlayerPrefs.GetFloat("gohan_upgrade_cost1", 5000);
        upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
        upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
    }

    public void onClick () {
        player_score = player.GetComponent<gohan>().getPowerLevel();
        // The score is reported before the affordability check, so this happens on every click.
        gameManager.GetComponent<main>().reportScoreGohan(player_score);
        if (player_score >= upgrade_cost) {
            player.GetComponent<gohan>().setPowerLevel(player_score - upgrade_cost);
            player.GetComponent<gohan>().setTapAmount();
            upgrade_level++;
            upgradeLevelText.text = gameManager.GetComponent<main>().removeZeros(upgrade_level);
            // Cost grows by 2.5 times per purchase and is rounded, so it goes 5000, then 12500,
            // then 31250.
            upgrade_cost = Mathf.Round(upgrade_cost * 2.5f);
            upgradecostText.text = gameManager.GetComponent<main>().removeZeros(upgrade_cost);
        }

        // Level and cost are saved on every click, even when nothing was bought.
        PlayerPrefs.SetInt("gohan_upgrade_level1", upgrade_level);
        PlayerPrefs.SetFloat("gohan_upgrade_cost1", upgrade_cost);
    }
}
