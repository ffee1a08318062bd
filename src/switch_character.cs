using UnityEngine;

/// <summary>
/// Cycles the active character goku, vegeta, gohan, back to goku, leaving exactly one active. If
/// none is active nothing changes.
/// </summary>
public class switch_character : MonoBehaviour {

	public GameObject goku;		// Goku GameObject to switch to
	public GameObject vegeta;	// Vegeta GameObject to switch to
	public GameObject gohan;	// Gohan GameObject to switch to
	
	public void onClick() {
		if(goku.activeSelf) {
			goku.SetActive(false);
			vegeta.SetActive(true);
			gohan.SetActive(false);
		}
		else if(vegeta.activeSelf) {
			goku.SetActive(false);
			vegeta.SetActive(false);
			gohan.SetActive(true);
		}
		else if(gohan.activeSelf) {
			goku.SetActive(true);
			vegeta.SetActive(false);
			gohan.SetActive(false);
		}
	}
}
