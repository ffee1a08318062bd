/*
 * Runs a tap-and-idle power counter. Each press and release of this object adds tapAmount times
 * tap_multiplier to powerLevel, shows a floating "+N" label and raises tap_counter. Every second,
 * perSecond adds perSecondAmount, shows the gain since the last tick, lowers tap_counter and picks
 * the multiplier from the counter's band, then refreshes the aura alpha and saves. OnEnable
 * schedules perSecond and OnDisable cancels it. Upgrade buttons read and change the totals through
 * the get and set methods, and PlayerPrefs holds the values as floats that Start converts back to
 * long.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class gohan : MonoBehaviour, IPointerUpHandler, IPointerDownHandler {
    
    private Animator animator;
    public GameObject gameManager;
    public GameObject aura;

    public Text prefab;
    public GameObject myCanvas;
    /// <summary>
    /// Half-range of the random spread for floating labels, a quarter of the screen size read when
    /// the component is created; on a 1080-wide screen this is 270, so labels land between x 270
    /// and 810.
    /// </summary>
    private int width = Screen.width / 4;
    private int height = Screen.height / 4;

    public long powerLevel;
    public long perSecondAmount;
    public long tapAmount;
    /// <summary>
    /// Power level at the previous perSecond tick, so the next tick can work out how much was
    /// gained in between.
    /// </summary>
    public long prevLevel;
    public long perSecondLevel;
    /// <summary>
    /// Recent tap count that each tick lowers; it drives the Animator, the aura alpha and the band
    /// that sets tap_multiplier.
    /// </summary>
    public int tap_counter;

    public Text powerLevelText;
    public Text perSecondText;

    /// <summary>
    /// Stays between 1 and 3, and only perSecond changes it, based on tap_counter.
    /// </summary>
    public int tap_multiplier = 1;

    /// <summary>
    /// Together with pointerID this tracks only the first pointer to press; other presses are
    /// ignored until that pointer is released.
    /// </summary>
    private bool touched;
    private int pointerID;

    public void OnPointerDown (PointerEventData eventData) {
        if (!touched) {
            touched = true;
            // The aura grows to 2.4 while pressed, and OnPointerUp sets it back to 2.
            aura.transform.localScale = new Vector3(2.4F, 2.4F, 1F);
            pointerID = eventData.pointerId;
        }
    }

    public void OnPointerUp (PointerEventData eventData) {
        // Only the release of the tracked pointer counts as a tap.
        if (eventData.pointerId == pointerID) {
            tap_counter++;
            // For example, tapAmount 4 with multiplier 2 adds 8.
            powerLevel = powerLevel + (tapAmount * tap_multiplier);
            powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);

            aura.transform.localScale = new Vector3(2F, 2F, 1F);

            Text text = Instantiate(prefab, Input.mousePosition, transform.rotation) as Text;
            text.transform.SetParent(myCanvas.transform, false);
            text.text = "+" + gameManager.GetComponent<main>().removeZeros(tapAmount * tap_multiplier);
            text.transform.position = new Vector2(Screen.width / 2 + Random.Range(-width, width), Screen.height / 2 + Random.Range(-height, height));
            
            if (aura.GetComponent<aura>().soundOn == 1)
                aura.GetComponent<AudioSource>().volume = 1;
            
            // Clearing the flag lets the next press be tracked.
            touched = false;
        }
    }

	void Start () {
        animator = GetComponent<Animator>();
        // PlayerPrefs stores no long, so values are saved as floats and rounded back here, each
        // defaulting to 1.
        powerLevel = System.Convert.ToInt64(PlayerPrefs.GetFloat("gohan_powerLevel", 1));
        perSecondAmount = System.Convert.ToInt64(PlayerPrefs.GetFloat("gohan_perSecondAmount", 1));
        tapAmount = System.Convert.ToInt64(PlayerPrefs.GetFloat("gohan_tapAmount", 1));
        aura.renderer.material.color = new Color(1f, 1f, 1f, 0.1f);
    }

    // Update is called once per frame
    void Update () {
        animator.SetInteger("tap_count", tap_counter);
        aura.GetComponent<aura>().setTapCount(tap_counter);
        // The power level is also saved every frame, as well as on each tick.
        PlayerPrefs.SetFloat("gohan_powerLevel", powerLevel);
    }

    void perSecond () {
        // The rate is measured before this tick's passive gain is added, so it covers the last
        // tick's perSecondAmount plus the taps since; with 5 per second and three taps of 2 it
        // shows 11.
        perSecondLevel = powerLevel - prevLevel;
        prevLevel = powerLevel;
        perSecondText.text = gameManager.GetComponent<main>().removeZeros(perSecondLevel) + " / second";
        powerLevel += perSecondAmount;
        powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);

        // The multiplier comes from the band before the decay. For example, a count of 25 falls in
        // 21–40, drops to 21 and sets 2. A count of 2 drops to -1, and the next tick resets it to
        // 0. Anything above 60 is capped at 60.
        if (tap_counter <= 20 && tap_counter > 0) {
            tap_counter -= 3;
            tap_multiplier = 1;
        }
        else if (tap_counter <= 40 && tap_counter > 20) {
            tap_counter -= 4;
            tap_multiplier = 2;
        }
        else if (tap_counter <= 60 && tap_counter > 40) {
            tap_counter -= 5;
            tap_multiplier = 3;
        }
        else if (tap_counter > 60) {
            tap_counter = 60;
            tap_multiplier = 3;
        }
        else if (tap_counter <= 0) {
            tap_counter = 0;
            tap_multiplier = 1;
        }

        // Runs after the decay, so the alpha matches the new count.
        auraAlpha();
        
        gameManager.GetComponent<main>().checkAchievements(powerLevel);
        PlayerPrefs.SetFloat("gohan_powerLevel", powerLevel);
        PlayerPrefs.SetFloat("gohan_perSecondAmount", perSecondAmount);
        PlayerPrefs.SetFloat("gohan_tapAmount", tapAmount);
    }

    /// <summary>
    /// Maps tap_counter to the aura's opacity: 1–4 gives 0.1, 5–8 gives 0.2, 9–12 gives 0.3, 13–16
    /// gives 0.4, 17–24 gives 0.6, 25–32 gives 0.8 and above 32 gives full. Zero or below gives
    /// 0.1.
    /// </summary>
    public void auraAlpha() {
        if (tap_counter <= 4 && tap_counter > 0) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.1f);
        }
        else if (tap_counter <= 8 && tap_counter > 4) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.2f);
        }
        else if (tap_counter <= 12 && tap_counter > 8) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.3f);
        }
        else if (tap_counter <= 16 && tap_counter > 12) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.4f);
        }
        else if (tap_counter <= 24 && tap_counter > 16) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.6f);
        }
        else if (tap_counter <= 32 && tap_counter > 24) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.8f);
        }
        else if (tap_counter > 32) {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 1f);
        }
        else {
            aura.renderer.material.color = new Color(1f, 1f, 1f, 0.1f);
        }
    }

    public double getPowerLevel() { // Method added to the manager in order to access powerlevel
        return powerLevel;
    }

    public void setPowerLevel(double newPower) {
        // The double is rounded to a long. Nothing is saved here, so the value reaches PlayerPrefs
        // on the next Update or tick.
        powerLevel = System.Convert.ToInt64(newPower);
        powerLevelText.text = gameManager.GetComponent<main>().removeZeros(powerLevel);
    }

    public float getPerSecondAmount () {
        return perSecondAmount;
    }

    public void setPerSecondAmount (float newPerSecond) { // Method added to be linked to an upgrade button to raise the per second amount
        // Adds the rounded amount to the current rate instead of replacing it.
        perSecondAmount += System.Convert.ToInt64(newPerSecond);
        PlayerPrefs.SetFloat("gohan_perSecondAmount", perSecondAmount);
    }

    public float getTapAmount () {
        return tapAmount;
    }

    public void setTapAmount () { // Method added to be linked to an upgrade button to double the tap amount
        // Each call doubles the amount, so 1 becomes 2, then 4, then 8.
        tapAmount *= 2;
        PlayerPrefs.SetFloat("gohan_tapAmount", tapAmount);
    }

    void OnEnable() { // Method added to resume per second if game wasn't exited properly
        auraAlpha();
        // Clears a press left over from before the object was disabled, so new presses can be
        // tracked.
        touched = false;
        // The first tick comes after 0.3 seconds and later ones follow every second.
        InvokeRepeating("perSecond", 0.3f, 1.0f);
    }

    void OnDisable() { // Method added to stop per second so it doesnt just keep counting regardless of what screen were on
        CancelInvoke();
    }
}
