using UnityEngine;

/// <summary>
/// Toggles the slide-out menu for whichever character object is active and hides the next-character
/// button while the menu is out.
/// </summary>
public class menuButton : MonoBehaviour {

	public GameObject menuPanel_goku;
	public GameObject menuPanel_vegeta;
	public GameObject menuPanel_gohan;
	
	public GameObject goku;
	public GameObject vegeta;
	public GameObject gohan;
	
	public GameObject next_character_button;		// Button to choose between characters
	
	private Animator anim_goku;
	private Animator anim_vegeta;
	private Animator anim_gohan;
	
	private bool isPaused;
	
	void Start() {
		// Get the Animator component from the menu panels
		anim_goku = menuPanel_goku.GetComponent<Animator>();
		anim_vegeta = menuPanel_vegeta.GetComponent<Animator>();
		anim_gohan = menuPanel_gohan.GetComponent<Animator>();
		
		// Disable the animation temporarily
		// Animators start disabled so the panels stay in their default pose until the first click
		// plays a clip.
		anim_goku.enabled = false;
		anim_vegeta.enabled = false;
		anim_gohan.enabled = false;
	}
	
	// Slide menu in or out, based on state
	public void onClick() {
		// isPaused means the menu is out; the next click reverses it.
		if(!isPaused) {
			slideMenuOut();
		}
		else if(isPaused) {
			slideMenuIn();
		}
	}

	// Slide them in or out
	public void slideMenuOut() {

		// Only the first active character is used, which relies on switch_character keeping
		// exactly one active. If none is active, isPaused stays false but the button is still
		// hidden.
		if(goku.activeSelf) {
			anim_goku.enabled = true;				// Re-enable animation temporarily
			anim_goku.Play("menuPanel_in");			// Play animation for menu shifting in
			isPaused = true;						// Set slider to true so that it slides in on click next time
		}
		else if(vegeta.activeSelf) {
			anim_vegeta.enabled = true;				// Re-enable animation temporarily
			anim_vegeta.Play("menuPanel_in");		// Play animation for menu shifting in
			isPaused = true;						// Set slider to true so that it slides in on click next time

		}
		else if(gohan.activeSelf) {
			anim_gohan.enabled = true;				// Re-enable animation temporarily
			anim_gohan.Play("menuPanel_in");		// Play animation for menu shifting in
			isPaused = true;						// Set slider to true so that it slides in on click next time
		}
		
		next_character_button.SetActive(false);
	}
	
	/// <summary>
	/// The animator is not re-enabled here; this relies on slideMenuOut having enabled it on the
	/// same character.
	/// </summary>
	public void slideMenuIn() {

		if(goku.activeSelf) {
			isPaused = false;						// Set slider to false so that it slides out on click next time
			anim_goku.Play("menuPanel_reverse");	// Play animation for menu shifting out
		}
		else if(vegeta.activeSelf) {				// Play animation for menu shifting out
			isPaused = false;						// Set slider to false so that it slides out on click next time
			anim_vegeta.Play("menuPanel_reverse");	// Play animation for menu shifting out
		}
		else if(gohan.activeSelf) {					// Play animation for menu shifting out
			isPaused = false;						// Set slider to false so that it slides out on click next time
			anim_gohan.Play("menuPanel_reverse");	// Play animation for menu shifting out
		}
		
		// Shown again even if no character was active.
		next_character_button.SetActive(true);
	}
}
