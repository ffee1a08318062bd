using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for the game. It lays out the scene, reads the settings that the
/// last run saved, runs frames and hands the player's input to the scripts, a line at a time, then
/// prints what the screen shows.
/// </summary>
public static class Program {

	private const string usage = "usage: tap [n] | wait [s] | buy k (1 to 15) | switch | menu | mute | leaderboard | away | quit";

	public static void Main() {
		PlayerPrefs.Load("playerprefs.txt");
		Scene scene = Scene.build();
		scene.wait(Scene.step);		// The first frame starts the scripts
		string line;
		while((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float amount = 1;
			if(words.Length == 0 || words.Length > 2
				|| words.Length == 2 && !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out amount)) {
				Console.WriteLine(usage);
				continue;
			}
			int k = (int)amount;
			switch(words[0]) {
				case "tap": scene.tap(k); break;
				case "wait": scene.wait(amount); break;
				case "buy" when words.Length == 2 && k == amount && k >= 1 && k <= 15: scene.click(scene.upgrade(k)); break;
				case "switch": scene.click(scene.nextCharacter); break;
				case "menu": scene.click(scene.menu); break;
				case "mute": scene.click(scene.muteToggle); break;
				case "leaderboard": scene.click(scene.board, "leaderBoard"); break;
				case "away": scene.away(); break;
				default: Console.WriteLine(usage); continue;
			}
			scene.wait(Scene.step);		// A frame shows the input
			show(scene, words[0], k);
		}
		scene.quit();
	}

	private static void show(Scene scene, string word, int k) {
		GameObject active = scene.activeHero;
		dynamic hero = active.GetComponent<MonoBehaviour>();
		Console.WriteLine(hero.GetType().Name + " | power " + hero.powerLevelText.text + " | " + hero.perSecondText.text
			+ " | newest " + (scene.newestText == null ? "" : scene.newestText.text)
			+ " | aura alpha " + scene.aura.renderer.material.color.a
			+ " | tap_count " + active.GetComponent<Animator>().GetInteger("tap_count"));
		if(word == "buy") {
			dynamic button = scene.upgrade(k).GetComponent<MonoBehaviour>();
			Console.WriteLine("upgrade " + k + " | level " + button.upgradeLevelText.text + " | cost " + button.upgradecostText.text);
		}
		else if(word == "menu") {
			Animator panel = scene.menuPanels[Array.IndexOf(scene.heroes, active)].GetComponent<Animator>();
			Console.WriteLine("menu panel played " + panel.playedState + " | next-character button shows: " + scene.nextCharacter.activeSelf);
		}
		else if(word == "mute") {
			Console.WriteLine("mute icons show: "
				+ Array.TrueForAll(scene.muteIcons, icon => icon.GetComponent<UnityEngine.UI.Button>().image.overrideSprite != null));
		}
	}
}
