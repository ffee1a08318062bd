using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles sound for all three characters' buttons and saves the choice as soundOn.
/// </summary>
public class mute : MonoBehaviour {

	public GameObject aura;				// Automatically grabs the current player to change transparency
	
	public Button muteButton_goku;		// Mute button - goku
	public Button muteButton_vegeta;	// Mute button - vegeta
	public Button muteButton_gohan;		// Mute button - gohan
	
	public Sprite mute_sprite;			// The mute icon to render
	
	// Invert state and change button on click
	public void onClick() {

		// soundOn is an int flag, 1 on and 0 off; any other value matches neither branch, but is
		// still saved.
		if(aura.GetComponent<aura>().soundOn == 1) {										// If audiosource is on, mute it
			aura.GetComponent<AudioSource>().volume = 0.0f;									// Mute audiosource
			aura.GetComponent<aura>().soundOn = 0;											// Set state to 0
			muteButton_goku.image.overrideSprite = mute_sprite;								// Change goku's icon to mute
			muteButton_vegeta.image.overrideSprite = mute_sprite;							// Change vegeta's icon
			muteButton_gohan.image.overrideSprite = mute_sprite;							// Change gohan's icon
		}
		else if(aura.GetComponent<aura>().soundOn == 0) {									// If audiosource is off, allow it
			// Volume is not restored here; the character raises it to 1 on the next tap when
			// soundOn is 1.
			aura.GetComponent<aura>().soundOn = 1;											// Set state to 1
			muteButton_goku.image.overrideSprite = null;									// Change goku's icon to normal
			muteButton_vegeta.image.overrideSprite = null;									// Change vegeta's icon
			muteButton_gohan.image.overrideSprite = null;									// Change gohan's icon
		}

		PlayerPrefs.SetInt("soundOn", aura.GetComponent<aura>().soundOn);					// Save game
	}
}
