using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

/// <summary>
/// Vegeta's tap target: taps add power, a timer adds per-second power, and a tap rate above 20
/// raises the tap multiplier.
/// </summary>
public class vegeta : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {

	private Animator animator;				// Vegeta animator
	public GameObject gameManager;			// Game controls
	public GameObject aura;					// Vegeta aura
	public Text prefab;						// Text prefab added on top of tapping
	public GameObject myCanvas;				// Vegeta canvas component
	
	public long powerLevel;					// Current power level
	public int tap_multiplier = 1;			// Tap multiplier
	public long perSecondAmount;			// Amount added per second
	public long tapAmount; 					// Amount added per tap
	public long prevLevel;					// Used to calculate perSecond
	public long perSecondLevel;				// Final perSecond amount
	
	public int tap_counter;							// Used for animation/blocking actions
	/// <summary>
	/// Read once at construction, so a later screen size change does not update the spread.
	/// </summary>
	private int width = Screen.width / 4;			// Randomizer for text added between all tap texts
	private int height = Screen.height / 4;			// Randomizer for text added between all tap texts
	
	public Text powerLevelText;				// Power level text
	public Text perSecondText;				// Per second text
	
	private bool touched;					// Used for multitouch control
	private int pointerID;
	
	// On pointer down, set touched status and change aura
	public void OnPointerDown(PointerEventData eventData) {
		// Only the first finger down is tracked; others are ignored until it lifts.
		if(!touched) {
			touched = true;
			aura.transform.localScale = new Vector3(2.4f, 2.4f, 1);		// Larger aura - represents tap
			pointerID = eventData.pointerId;							// Phone pointerid
		}
	}
	
	// On pointer up, add power, update, add animation, etc
	public void OnPointerUp(PointerEventData eventData) {
		// pointerID keeps the last tracked pointer, so a lift by that id counts even with no
		// matching press since.
		if(eventData.pointerId == pointerID) {											// Only capture if same pointerID
			tap_counter++;																// Increment tap count
			powerLevel += tapAmount * tap_multiplier;									// Add amount to current powerlevel
			powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);		// Display in proper format
			aura.transform.localScale = new Vector3(2f, 2f, 1);							// Return aura to normal size				
			
			Text text = Instantiate(prefab, Input.mousePosition, transform.rotation) as Text;	// Add floating text
			// worldPositionStays false keeps the prefab's local layout instead of keeping its
			// world position under the new parent.
			text.transform.SetParent(myCanvas.transform, false);								// Parent has to be set 2-step, otherwise offset is set
			text.text = "+" + gameManager.GetComponent<main>().removeZeros(tapAmount * tap_multiplier);			// Show the amount just added on the text
			text.transform.position = new Vector2((Screen.width/2) + UnityEngine.Random.Range(-width, width), (Screen.height/2) + UnityEngine.Random.Range(-height, height));	// Add randomness so that multiple taps don't hide old ones
			
			if(aura.GetComponent<aura>().soundOn == 1)	{									// If audiosource is on, make loud
				aura.GetComponent<AudioSource>().volume = 1.0f;								// Unmute it
			}
			
			touched = false;				// Set touched to false so new pointerdown is recognized
		}
	}
	
	// Use this for initialization
	void Start () {
		// Get character information
		animator = GetComponent<Animator>();
		// Stored as floats, so values above about 16.7 million lose low digits between sessions.
		powerLevel = Convert.ToInt64(PlayerPrefs.GetFloat("vegeta_powerLevel", 1));
		perSecondAmount = Convert.ToInt64(PlayerPrefs.GetFloat("vegeta_perSecondAmount", 1));
		tapAmount = Convert.ToInt64(PlayerPrefs.GetFloat("vegeta_tapAmount", 1));
		
		// Transparent aura to begin
		aura.renderer.material.color = new Color(1f, 1f, 1f, 0.1f);
	}
	
	// Update is called once per frame
	void Update () {
		
		animator.SetInteger("tap_count", tap_counter);			// Update tap count for vegeta
		aura.GetComponent<aura>().setTapCount(tap_counter);		// Update tap count for auro
		
		// Written every frame as well as once per second.
		PlayerPrefs.SetFloat("vegeta_powerLevel", powerLevel);	// Save powerlevel
	}
	
	// Updates everything every second
	private void perSecond() {
		// Measured before adding this second's passive gain, so the shown rate is the previous
		// second's taps plus the passive amount.
		perSecondLevel = powerLevel - prevLevel;				// Calculate difference for powerlevel per second
		prevLevel = powerLevel;									// Set prevLevel to current one for next time
		perSecondText.text = gameManager.GetComponent<main>().removeZeros(perSecondLevel) + " / second";	// Add that + other text
		powerLevel += perSecondAmount;							// Add power level per second amount
		powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);	// Show + evaluate powerlevel
		
		// Explore multipliers based on tap counter per second
		// Transition smoothly between all levels
		if(tap_counter <= 20 && tap_counter > 0) {			// No multiplier
			tap_counter -= 3;
			tap_multiplier = 1;
		}
		else if(tap_counter <= 40 && tap_counter > 20) {	// Increased multiplier 2x
			tap_counter -= 4;
			tap_multiplier = 2;
		}
		else if(tap_counter <= 60 && tap_counter > 40) {	// Increased multiplier 3x
			tap_counter -= 5;
			tap_multiplier = 3;
		}
		else if(tap_counter > 60) {							// Max multiplier 3x
			tap_counter = 60;
			tap_multiplier = 3;
		}
		else if(tap_counter <= 0) {							// Reset
			tap_counter = 0;
			tap_multiplier = 1;
		}
		
		// Called after decay, so alpha follows the reduced count.
		auraAlpha();				// Update auro
		gameManager.GetComponent<main>().checkAchievements(powerLevel);	// Check achievements
		
		PlayerPrefs.SetFloat("vegeta_powerLevel", powerLevel);			// Save powerlevel
		PlayerPrefs.SetFloat("vegeta_perSecondAmount", perSecondAmount);	// Save per second amount
		PlayerPrefs.SetFloat("vegeta_tapAmount", tapAmount);				// Save tap amount
	}
	
	// Update alpha/transparency for aura
	public void auraAlpha() {
		if(tap_counter <= 4 && tap_counter > 0) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.1f);		// Invisible
		}
		else if(tap_counter <= 8 && tap_counter > 4) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.2f);
		}
		else if(tap_counter <= 12 && tap_counter > 8) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.3f);
		}
		else if(tap_counter <= 16 && tap_counter > 12) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.4f);
		}
		else if(tap_counter <= 24 && tap_counter > 16) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.6f);
		}
		else if(tap_counter <= 32 && tap_counter > 24) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);
		}
		else if(tap_counter > 32) {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 1f);		// Visible
		}
		else {
			aura.renderer.material.color = new Color(1f, 1f, 1f, 0.1f);		// Invisible
		}
	}
	
	// Used by vegeta upgrade button scripts
	// Gets the player's powerlevel
	public double getPowerLevel() {
		return powerLevel;
	}
	
	// Used by vegeta upgrade button scripts
	// Sets the player's powerlevel
	public void setPowerLevel(double newPower) {
		// Rounds to the nearest whole power level.
		powerLevel = Convert.ToInt64(newPower);
		powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);
	}
	
	// Used by vegeta upgrade button scripts
	// Gets the player's per second amount
	public float getPerSecondAmount() {
		return perSecondAmount;
	}
	
	// Used by vegeta upgrade button scripts
	// Sets the player's per second amount
	public void setPerSecondAmount(float newPerSecond) {
		// Despite the name this adds the value to the current rate.
		perSecondAmount += Convert.ToInt64(newPerSecond);
		PlayerPrefs.SetFloat("vegeta_perSecondAmount", perSecondAmount);	// Save per second amount
	}

	// Used by vegeta upgrade button scripts
	// Gets the player's tap amount
	public float getTapAmount() {
		return tapAmount;
	}	
	
	// Used by vegeta upgrade button scripts
	// Sets the player's per tap amount
	public void setTapAmount() {
		// Doubles each call: 1, 2, 4, 8.
		tapAmount = tapAmount * 2;
		PlayerPrefs.SetFloat("vegeta_tapAmount", tapAmount);				// Save tap amount
	}
	
	
	// Updates everything for vegeta/alpha
	// On level change
	void OnEnable() {
		auraAlpha();
		touched = false; 				// Reset touched status
		// Starts 0.3s after enabling, then every second; CancelInvoke in OnDisable stops it so
		// only the active character gains per second.
		InvokeRepeating("perSecond", .3f, 1); 
	}
	
	// Stop updating per second
	void OnDisable() {
		CancelInvoke();
	}
}
