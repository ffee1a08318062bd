using UnityEngine;

public class aura : MonoBehaviour {
	private Animator animator;
	public int soundOn;

	private int player_tap_count;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		// Defaults to 1 when no setting has been saved yet.
		soundOn = PlayerPrefs.GetInt ("soundOn", 1);
	}
	
	// Update is called once per frame
	void Update () {
		animator.SetInteger ("tap_count", player_tap_count);
		if (audio.volume > 0) {
			// Volume drops 0.01 per frame, so from 1.0 the sound is silent after about 100 frames,
			// whatever the frame rate.
			audio.volume -= 0.01f;
		}
	}

	public void setTapCount(int tap_count) {
		player_tap_count = tap_count;
	}
}
