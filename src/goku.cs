/*
 * Drives the tapped character. Each completed press adds tapAmount times tap_multiplier to
 * powerLevel, shows a floating "+N" label and increments tap_counter, which feeds the animator and
 * the aura. While the object is enabled, perSecond runs once a second: it adds perSecondAmount,
 * shows the net rate, decays tap_counter into a multiplier band and saves. Upgrade buttons read
 * power through getPowerLevel and change it through setPowerLevel, setPerSecondAmount and
 * setTapAmount.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class goku : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {

	private Animator animator;
	public GameObject gameManager, aura;
	public UnityEngine.UI.Text prefab;
	public GameObject myCanvas;
	public long powerLevel, perSecondAmount, tapAmount, prevLevel, perSecondLevel;
	public int tap_counter, tap_multiplier = 1;
	public UnityEngine.UI.Text powerLevelText, perSecondText;
	private bool touched;
	/// <summary>
	/// These are computed once per instance, so the label scatter of up to a quarter of the screen
	/// from its centre does not follow later resolution changes.
	/// </summary>
	int width = Screen.width / 4;
	int height = Screen.height / 4;
	private int pointerID;

	public void OnPointerDown(PointerEventData eventData){
		// Only one pointer is tracked; other presses are ignored until the tracked one is
		// released.
		if(touched == false){
			touched = true;
			aura.transform.localScale = new Vector3 (2.4f, 2.4f, 1f);
			pointerID = eventData.pointerId;
		}
	}

	public void OnPointerUp(PointerEventData eventData){
		// Releases from untracked pointers are ignored. The multiplier applied here is the one set
		// by the most recent perSecond tick.
		if(eventData.pointerId == pointerID){
			tap_counter ++;
			powerLevel = powerLevel + (tapAmount * tap_multiplier);
			powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);
			aura.transform.localScale = new Vector3 (2f, 2f, 1f);

			var text = Instantiate (prefab, Input.mousePosition, transform.rotation) as Text;
			text.transform.SetParent (myCanvas.transform, false);
			text.text = "+" + gameManager.GetComponent<main>().removeZeros(tapAmount * tap_multiplier);
			text.transform.position = new Vector2(Screen.width / 2 + UnityEngine.Random.Range(-width,width), Screen.height / 2 + UnityEngine.Random.Range(-height, height));

			if (aura.GetComponent<aura> ().soundOn == 1) {
				aura.GetComponent<AudioSource> ().volume = 1f;
			}
			touched = false;
		}
		
	}

	void Start () {
		animator = GetComponent<Animator> ();
		// Saved values are read back as floats and converted to whole numbers. Each one defaults
		// to 1 when its key is absent.
		powerLevel = Convert.ToInt64(PlayerPrefs.GetFloat ("goku_powerLevel", 1f));
		perSecondAmount = Convert.ToInt64(PlayerPrefs.GetFloat ("goku_perSecondAmount", 1f));
		tapAmount = Convert.ToInt64(PlayerPrefs.GetFloat ("goku_tapAmount", 1f));

		aura.renderer.material.color = new Color (1f, 1f, 1f, 0.1f);
	}

	void Update(){
		animator.SetInteger ("tap_count", tap_counter);
		aura.GetComponent<aura>().setTapCount(tap_counter);

		PlayerPrefs.SetFloat ("goku_powerLevel", powerLevel);
	}

	void perSecond(){

		// This is the net change since the last tick, so it includes taps and passive gain, and it
		// drops when an upgrade is bought.
		perSecondLevel = powerLevel - prevLevel;
		prevLevel = powerLevel;
		perSecondText.text = gameManager.GetComponent<main>().removeZeros(perSecondLevel) + " / second";

		powerLevel = powerLevel + perSecondAmount;
		powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);

		// Decay bands: 25 falls to 21 with multiplier 2, and 65 is clamped to 60 with multiplier
		// 3. A count of 2 drops to -1 here and is reset to 0 on the next tick.
		if (tap_counter <= 20 && tap_counter > 0) {
			tap_counter -= 3;
			tap_multiplier = 1;
		} else if (tap_counter <= 40 && tap_counter > 20) {
			tap_counter-= 4;
			tap_multiplier = 2;
		} else if (tap_counter <= 60 && tap_counter > 40) {
			tap_counter-= 5;
			tap_multiplier = 3;
		} else if(tap_counter > 60){
			tap_counter = 60;
			tap_multiplier = 3;
		} else if(tap_counter <= 0){
			tap_counter = 0;
			tap_multiplier = 1;
		}

		auraAlpha();

		gameManager.GetComponent<main> ().checkAchievements (powerLevel);

		PlayerPrefs.SetFloat ("goku_powerLevel", powerLevel);
		PlayerPrefs.SetFloat ("goku_perSecondAmount", perSecondAmount);
		PlayerPrefs.SetFloat ("goku_tapAmount", tapAmount);
	}

	/// <summary>
	/// Opacity rises in steps from 0.1 to 1 with tap_counter, so 20 gives 0.6. Zero or negative
	/// counts reach the else branch and get 0.1.
	/// </summary>
	public void auraAlpha(){
		if (tap_counter <= 4 && tap_counter > 0) {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.1f);
		} else if (tap_counter <= 8 && tap_counter > 4) {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.2f);
		} else if (tap_counter <= 12 && tap_counter > 8) {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.3f);
		} else if (tap_counter <= 16 && tap_counter > 12) {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.4f);
		} else if (tap_counter <= 24 && tap_counter > 16) {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.6f);
		} else if (tap_counter <= 32 && tap_counter > 24) {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.8f);
		} else if(tap_counter > 32){
			aura.renderer.material.color = new Color (1f, 1f, 1f, 1f);
		}else {
			aura.renderer.material.color = new Color (1f, 1f, 1f, 0.1f);
		}
	}

	public double getPowerLevel(){
		return powerLevel;
	}

	/// <summary>
	/// Power is stored whole; a fractional value is rounded by Convert.ToInt64.
	/// </summary>
	public void setPowerLevel(double newPower){
		powerLevel = Convert.ToInt64 (newPower);
		powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);
	}

	public float getPerSecondAmount(){
		return perSecondAmount;
	}

	public void setPerSecondAmount(float newPerSecond){
		// This adds to the current rate instead of replacing it, and saves the result at once.
		perSecondAmount = perSecondAmount + Convert.ToInt64 (newPerSecond);
		PlayerPrefs.SetFloat ("goku_perSecondAmount", perSecondAmount);
	}

	public float getTapAmount(){
		return tapAmount;
	}

	public void setTapAmount(){
		// Each purchase doubles the gain, so it goes 1, 2, 4.
		tapAmount = tapAmount * 2;
		PlayerPrefs.SetFloat ("goku_tapAmount", tapAmount);
	}

	void OnEnable(){
		// Clearing the flag lets a new press register even if the object was disabled mid-press.
		touched = false;
		auraAlpha ();
		// The first tick comes 0.3 s after enabling. OnDisable cancels it, so ticks only run while
		// the object is active.
		InvokeRepeating ("perSecond", 0.3f, 1f);
	}

	void OnDisable(){
		CancelInvoke ();
	}
}
