using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The game's scene, laid out as loading it in Unity would: the objects, their scripts and the
/// public fields that the scene sets; and the player's input, handed to the scripts as Unity does.
/// </summary>
public class Scene {

	public const float step = 0.05f;	// Seconds a frame

	public GameObject manager, aura, canvas, menu, nextCharacter, muteToggle, board;
	public GameObject[] heroes = new GameObject[3];			// goku, vegeta, gohan
	public GameObject[][] upgrades = new GameObject[3][];	// Each hero's upgrade buttons 1 to 15
	public GameObject[] menuPanels = new GameObject[3];
	public GameObject[] muteIcons = new GameObject[3];

	private readonly List<GameObject> loaded = new List<GameObject>();

	// Builds a new scene in place of the last one; its scripts start on the first frame.
	public static Scene build() {
		Engine.Reset();
		Scene scene = new Scene();
		scene.manager = scene.load(typeof(main));
		scene.aura = scene.load(typeof(aura), typeof(Animator), typeof(AudioSource), typeof(Renderer));
		scene.canvas = new GameObject();
		Text prefab = text();
		string[] heroNames = { "goku", "vegeta", "gohan" };
		string[] buttonNames = { "upgrade_button_", "vegeta_upgrade_button_", "gohan_upgrade_button_" };
		for(int h = 0; h < 3; h++) {
			GameObject hero = scene.heroes[h] = scene.load(script(heroNames[h]), typeof(Animator));
			dynamic player = hero.GetComponent<MonoBehaviour>();
			player.gameManager = scene.manager;
			player.aura = scene.aura;
			player.prefab = prefab;
			player.myCanvas = scene.canvas;
			player.powerLevelText = text();
			player.perSecondText = text();
			scene.upgrades[h] = new GameObject[15];
			for(int k = 1; k <= 15; k++) {
				GameObject button = scene.upgrades[h][k - 1] = scene.load(script(buttonNames[h] + k));
				dynamic upgrade = button.GetComponent<MonoBehaviour>();
				upgrade.player = hero;
				upgrade.gameManager = scene.manager;
				upgrade.upgradeLevelText = text();
				upgrade.upgradecostText = text();
			}
			scene.menuPanels[h] = scene.load(typeof(Animator));
			scene.muteIcons[h] = scene.load(typeof(Image), typeof(Button));
		}
		main game = scene.manager.GetComponent<main>();
		game.goku = scene.heroes[0];
		game.vegeta = scene.heroes[1];
		game.gohan = scene.heroes[2];

		scene.nextCharacter = scene.load(typeof(switch_character));
		switch_character next = scene.nextCharacter.GetComponent<switch_character>();
		next.goku = scene.heroes[0];
		next.vegeta = scene.heroes[1];
		next.gohan = scene.heroes[2];

		scene.menu = scene.load(typeof(menuButton));
		menuButton slider = scene.menu.GetComponent<menuButton>();
		slider.menuPanel_goku = scene.menuPanels[0];
		slider.menuPanel_vegeta = scene.menuPanels[1];
		slider.menuPanel_gohan = scene.menuPanels[2];
		slider.goku = scene.heroes[0];
		slider.vegeta = scene.heroes[1];
		slider.gohan = scene.heroes[2];
		slider.next_character_button = scene.nextCharacter;

		scene.muteToggle = scene.load(typeof(mute));
		mute sound = scene.muteToggle.GetComponent<mute>();
		sound.aura = scene.aura;
		sound.muteButton_goku = scene.muteIcons[0].GetComponent<Button>();
		sound.muteButton_vegeta = scene.muteIcons[1].GetComponent<Button>();
		sound.muteButton_gohan = scene.muteIcons[2].GetComponent<Button>();
		sound.mute_sprite = new Sprite();

		scene.board = scene.load(typeof(leaderboard));
		scene.board.GetComponent<leaderboard>().gameManager = scene.manager;

		// Every object is in place, so the scene comes alive; vegeta and gohan wait their turn.
		foreach(GameObject gameObject in scene.loaded) {
			gameObject.SetActive(gameObject != scene.heroes[1] && gameObject != scene.heroes[2]);
		}
		return scene;
	}

	// An object with these components, kept inactive until its fields are set.
	private GameObject load(params Type[] components) {
		GameObject gameObject = new GameObject();
		gameObject.SetActive(false);
		foreach(Type component in components) {
			gameObject.AddComponent(component);
		}
		loaded.Add(gameObject);
		return gameObject;
	}

	private static Type script(string name) {
		return typeof(main).Assembly.GetType(name);
	}

	private static Text text() {
		return new GameObject().AddComponent<Text>();
	}

	public GameObject activeHero {
		get { return Array.Find(heroes, hero => hero.activeSelf); }
	}

	public void wait(float seconds) {
		for(int frame = 0; frame < Math.Round(seconds / step); frame++) {
			Engine.Step(step);
		}
	}

	public void press(int pointerId) {
		activeHero.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData { pointerId = pointerId });
	}

	public void lift(int pointerId) {
		activeHero.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData { pointerId = pointerId });
	}

	public void tap(int count) {
		for(int tap = 0; tap < count; tap++) {
			press(0);
			lift(0);
		}
	}

	// A click reaches a button only while it shows, and calls the method that the button names.
	public void click(GameObject button, string method = "onClick") {
		if(button.activeSelf) {
			MonoBehaviour script = button.GetComponent<MonoBehaviour>();
			script.GetType().GetMethod(method).Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	// The active hero's upgrade button k, 1 to 15.
	public GameObject upgrade(int k) {
		return upgrades[Array.IndexOf(heroes, activeHero)][k - 1];
	}

	// The app loses focus, then has it again.
	public void away() {
		Engine.Send("OnApplicationFocus", false);
		Engine.Send("OnApplicationFocus", true);
	}

	public void quit() {
		Engine.Send("OnApplicationQuit");
		PlayerPrefs.Save();
	}

	// The floating text made last, or null before the first tap.
	public Text newestText {
		get {
			int count = canvas.transform.childCount;
			return count == 0 ? null : canvas.transform.GetChild(count - 1).GetComponent<Text>();
		}
	}
}
