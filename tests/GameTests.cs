using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine, the settings and Social are shared by every scene, so one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the game as the start does, from empty settings, runs its first frame, and
/// drives it as the player does; what the stand-ins print is kept in output.
/// </summary>
public class GameTests : IDisposable {

	/// <summary>
	/// The writer in place before the redirect; Dispose restores it so the runner and later tests
	/// print there again.
	/// </summary>
	private readonly TextWriter console = Console.Out;
	private readonly StringWriter output = new StringWriter();
	private readonly Scene scene;

	public GameTests() {
		// Scene.build resets the engine but not the settings, so without this a test would start
		// from what an earlier test saved.
		PlayerPrefs.DeleteAll();
		// Cleared so that the activation checked below must come from this scene's start, not from
		// a platform left by an earlier test.
		Social.Active = null;
		// Redirected before the build so that lines printed on the first frame, such as the banner
		// request, are kept.
		Console.SetOut(output);
		scene = Scene.build();
		scene.wait(Scene.step);
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	private main game {
		get { return scene.manager.GetComponent<main>(); }
	}

	private goku goku {
		get { return scene.heroes[0].GetComponent<goku>(); }
	}

	/// <summary>
	/// Valid only after the first frame has made a PlayGamesPlatform active.
	/// </summary>
	private IReadOnlyDictionary<string, long> boards {
		get { return ((PlayGamesPlatform)Social.Active).BestScores; }
	}

	/// <summary>
	/// Console.WriteLine ends lines with Environment.NewLine, so splitting on it gives the printed
	/// lines in the order printed.
	/// </summary>
	private string[] printed(string start) {
		return output.ToString().Split(Environment.NewLine).Where(line => line.StartsWith(start)).ToArray();
	}

	/// <summary>
	/// Dynamic because each hero is a different script type; the order is goku, vegeta, gohan.
	/// </summary>
	private long[] powers() {
		return scene.heroes.Select(hero => (long)((dynamic)hero.GetComponent<MonoBehaviour>()).powerLevel).ToArray();
	}

	[Fact]
	public void startRequestsTheBannerAndActivatesPlayGames() {
		Assert.Equal(new[] { "Banner requested: unit ca-app-pub-0000000000000000/0000000000, size SmartBanner, position Bottom" },
			printed("Banner"));
		Assert.IsType<PlayGamesPlatform>(Social.Active);
	}

	[Fact]
	public void tapAddsTapAmountTimesMultiplierForTheSamePointer() {
		goku.tapAmount = 4;
		goku.tap_multiplier = 3;
		// One tap adds tapAmount times tap_multiplier, 4 × 3 = 12, on top of the power of 1 that
		// goku holds after the first frame, giving 13.
		scene.tap(1);
		Assert.Equal(13, goku.powerLevel);
		Assert.Equal("13", goku.powerLevelText.text);
		Assert.Equal("+12", scene.newestText.text);
		Assert.Equal(1, goku.tap_counter);

		// A down and an up from different pointers add nothing and make no second floating text.
		scene.press(1);
		scene.lift(2);
		Assert.Equal(13, goku.powerLevel);
		Assert.Equal(1, scene.canvas.transform.childCount);
	}

	[Fact]
	public void eachSecondAddsIncomeShowsTheChangeAndDecaysTheStreak() {
		// Within 0.3 seconds one tick has added the income of 1 to the starting 1.
		scene.wait(0.3f);
		Assert.Equal(2, goku.powerLevel);
		Assert.Equal("1 / second", goku.perSecondText.text);
		goku.perSecondAmount = 5;
		scene.tap(3);
		// 10 = 2, plus three taps of 1, plus one tick of the new income of 5.
		scene.wait(1);
		// The change since the last tick measured: its income of 1, and the three taps.
		Assert.Equal("4 / second", goku.perSecondText.text);
		Assert.Equal("10", goku.powerLevelText.text);

		// Streak before the tick, after it, the multiplier it sets and the aura's alpha.
		object[][] bands = {
			new object[] { 4, 1, 1, 0.1f }, new object[] { 10, 7, 1, 0.2f }, new object[] { 14, 11, 1, 0.3f },
			new object[] { 19, 16, 1, 0.4f }, new object[] { 25, 21, 2, 0.6f }, new object[] { 33, 29, 2, 0.8f },
			new object[] { 45, 40, 3, 1f }, new object[] { 70, 60, 3, 1f }, new object[] { -2, 0, 1, 0.1f },
		};
		// The multiplier is zeroed first so that each band shows the tick setting it; one second
		// is 20 frames of Scene.step. For example, a streak of 25 falls to 21 and gives multiplier
		// 2 and alpha 0.6, while −2 is raised to 0.
		foreach(object[] band in bands) {
			goku.tap_counter = (int)band[0];
			goku.tap_multiplier = 0;
			scene.wait(1);
			Assert.Equal(band[1], goku.tap_counter);
			Assert.Equal(band[2], goku.tap_multiplier);
			Assert.Equal(band[3], scene.aura.renderer.material.color.a);
		}
	}

	[Fact]
	public void tapUpgradeIsBoughtOnlyWithEnoughPowerAndReportsTheScore() {
		// Power of exactly 5000 buys upgrade 1: the cost is taken, tapAmount doubles from 1 to 2,
		// and the next cost is 5000 × 2.5 = 12500.
		upgrade_button_1 button = scene.upgrade(1).GetComponent<upgrade_button_1>();
		goku.powerLevel = 5000;
		scene.click(scene.upgrade(1));
		Assert.Equal(0, goku.powerLevel);
		Assert.Equal(2, goku.tapAmount);
		Assert.Equal("1", button.upgradeLevelText.text);
		Assert.Equal("12500", button.upgradecostText.text);

		// One short of 12500 buys nothing, yet the click still reports the power of 12499 to a
		// board.
		goku.powerLevel = 12499;
		scene.click(scene.upgrade(1));
		Assert.Equal(12499, goku.powerLevel);
		Assert.Equal(2, goku.tapAmount);
		Assert.Equal("1", button.upgradeLevelText.text);
		Assert.Equal(12499, boards["CgkIk8G1xa4PEAIQBw"]);
	}

	[Fact]
	public void eachUpgradeButtonActsOnItsOwnHeroAndSavesUnderItsOwnKeys() {
		// Each button's starting cost and the income it adds; button 1 adds no income and doubles
		// tapAmount instead.
		float[] costs = { 5000, 30, 100, 1000, 10000, 50000, 200000, 500000, 1000000, 5000000, 30000000, 70000000, 200000000, 400000000, 600000000 };
		long[] incomes = { 0, 1, 3, 6, 20, 40, 70, 300, 1500, 3000, 8000, 15000, 20000, 30000, 80000 };
		string[] keys = { "", "vegeta_", "gohan_" };
		for(int h = 0; h < 3; h++) {
			if(h > 0) {
				scene.click(scene.nextCharacter);
			}
			// A frame after switching lets the newly shown hero start before its fields are read.
			scene.wait(Scene.step);
			dynamic hero = scene.heroes[h].GetComponent<MonoBehaviour>();
			for(int k = 1; k <= 15; k++) {
				long tap = hero.tapAmount, income = hero.perSecondAmount;
				// Power set to exactly the cost, so a buy must leave 0.
				hero.powerLevel = (long)costs[k - 1];
				scene.click(scene.upgrade(k));
				// The next cost is 2.5 times the cost for button 1 and 1.3 times for the others,
				// rounded; for button 2 that is 30 × 1.3 = 39.
				float cost = Mathf.Round(costs[k - 1] * (k == 1 ? 2.5f : 1.3f));
				dynamic button = scene.upgrade(k).GetComponent<MonoBehaviour>();
				Assert.Equal(0L, hero.powerLevel);
				Assert.Equal(k == 1 ? tap * 2 : tap, hero.tapAmount);
				Assert.Equal(income + incomes[k - 1], hero.perSecondAmount);
				Assert.Equal("1", button.upgradeLevelText.text);
				Assert.Equal(game.removeZeros(cost), button.upgradecostText.text);
				Assert.Equal(1, PlayerPrefs.GetInt(keys[h] + "upgrade_level" + k, 0));
				Assert.Equal(cost, PlayerPrefs.GetFloat(keys[h] + "upgrade_cost" + k, 0));
			}
		}
	}

	[Fact]
	public void achievementsUnlockAboveTheirThresholdsOnceASession() {
		long[] thresholds = { 1500, 4000, 9000, 18000, 45000, 120000, 500000, 1000000, 2000000, 4000000, 6000000, 12000000, 30000000, 65000000, 200000000, 1000000000 };
		// A value equal to the lowest threshold unlocks nothing: a threshold must be exceeded.
		game.checkAchievements(1500);
		Assert.Empty(printed("Play Games: achievement"));
		goku.powerLevel = 4000;
		// Two are reported, so the tick's income of 1 lifts 4000 past the second threshold as well
		// as the first.
		scene.wait(0.3f);
		Assert.Equal(2, printed("Play Games: achievement").Length);
		foreach(long threshold in thresholds.Skip(2)) {
			int before = printed("Play Games: achievement").Length;
			game.checkAchievements(threshold);
			Assert.Equal(before, printed("Play Games: achievement").Length);
			game.checkAchievements(threshold + 1);
			Assert.Equal(before + 1, printed("Play Games: achievement").Length);
		}
		// Nothing new after the loop: 16 distinct achievement IDs in 16 lines shows that each was
		// unlocked once. The ID is the fourth word of the printed line.
		game.checkAchievements(long.MaxValue);
		Assert.Equal(16, printed("Play Games: achievement").Select(line => line.Split(' ')[3]).Distinct().Count());
		Assert.Equal(16, printed("Play Games: achievement").Length);
	}

	[Fact]
	public void focusLossQuitAndTheLeaderboardButtonReportTheFourBoards() {
		scene.heroes[1].GetComponent<vegeta>().powerLevel = 70;
		scene.heroes[2].GetComponent<gohan>().powerLevel = 20;
		goku.powerLevel = 50;
		// Gaining focus alone reports nothing; away loses focus first.
		Engine.Send("OnApplicationFocus", true);
		Assert.Empty(boards);
		scene.away();
		// The platform keeps each board's best, so later reports can only raise these values.
		Assert.Equal(new Dictionary<string, long> {
			{ "CgkIk8G1xa4PEAIQBg", 70 }, { "CgkIk8G1xa4PEAIQBw", 50 }, { "CgkIk8G1xa4PEAIQCA", 70 }, { "CgkIk8G1xa4PEAIQCQ", 20 },
		}, boards);

		goku.powerLevel = 80;
		// Quitting reports as well, lifting two boards to goku's 80.
		scene.quit();
		Assert.Equal(80, boards["CgkIk8G1xa4PEAIQBg"]);
		Assert.Equal(80, boards["CgkIk8G1xa4PEAIQBw"]);

		goku.powerLevel = 90;
		scene.click(scene.board, "leaderBoard");
		Assert.Equal(new[] {
			"Play Games leaderboard: board CgkIk8G1xa4PEAIQBg best 90", "Play Games leaderboard: board CgkIk8G1xa4PEAIQBw best 90",
			"Play Games leaderboard: board CgkIk8G1xa4PEAIQCA best 70", "Play Games leaderboard: board CgkIk8G1xa4PEAIQCQ best 20",
		}, printed("Play Games leaderboard"));
	}

	[Fact]
	public void switchCyclesTheHeroesAndOnlyTheActiveOneGains() {
		// Clicks cycle goku, vegeta, gohan and back to goku, so next % 3 is the index of the hero
		// shown. Engine runs only active objects, so only that hero gains over two seconds.
		for(int next = 1; next <= 3; next++) {
			scene.click(scene.nextCharacter);
			scene.wait(Scene.step);
			long[] before = powers();
			scene.wait(2);
			long[] after = powers();
			for(int h = 0; h < 3; h++) {
				Assert.Equal(h == next % 3, scene.heroes[h].activeSelf);
				Assert.Equal(h == next % 3, after[h] > before[h]);
			}
		}
	}

	[Fact]
	public void menuSlidesTheActiveHerosPanelOutAndBack() {
		for(int h = 0; h < 3; h++) {
			Animator panel = scene.menuPanels[h].GetComponent<Animator>();
			// Each panel's Animator is off until its hero's menu is first opened; the switch at
			// the end of the loop moves to the next hero's panel.
			Assert.False(panel.enabled);
			scene.click(scene.menu);
			Assert.True(panel.enabled);
			Assert.Equal("menuPanel_in", panel.playedState);
			Assert.False(scene.nextCharacter.activeSelf);
			scene.click(scene.menu);
			Assert.Equal("menuPanel_reverse", panel.playedState);
			Assert.True(scene.nextCharacter.activeSelf);
			scene.click(scene.nextCharacter);
		}
	}

	[Fact]
	public void muteSilencesTheAuraShowsTheIconsAndSavesTheChoice() {
		aura sound = scene.aura.GetComponent<aura>();
		AudioSource audio = scene.aura.GetComponent<AudioSource>();
		Sprite muted = scene.muteToggle.GetComponent<mute>().mute_sprite;
		// Muting sets the volume to 0, saves soundOn as 0 and shows the mute sprite on all three
		// icons; a tap then leaves the volume at 0.
		scene.click(scene.muteToggle);
		Assert.Equal(0f, audio.volume);
		Assert.Equal(0, sound.soundOn);
		Assert.Equal(0, PlayerPrefs.GetInt("soundOn", 1));
		Assert.All(scene.muteIcons, icon => Assert.Same(muted, icon.GetComponent<Button>().image.overrideSprite));
		scene.tap(1);
		Assert.Equal(0f, audio.volume);

		scene.click(scene.muteToggle);
		Assert.Equal(1, sound.soundOn);
		Assert.Equal(1, PlayerPrefs.GetInt("soundOn", 0));
		Assert.All(scene.muteIcons, icon => Assert.Null(icon.GetComponent<Button>().image.overrideSprite));
		// Once sound is back on, a tap sets the volume to 1 and the next frame lowers it to 0.99.
		scene.tap(1);
		Assert.Equal(1f, audio.volume);
		scene.wait(Scene.step);
		Assert.Equal(0.99f, audio.volume);
	}

	[Fact]
	public void aNewSceneStartsWithWhatTheRunSaved() {
		// 5031 pays 5000 for upgrade 1 and 30 for upgrade 2, leaving 1.
		goku.powerLevel = 5031;
		scene.click(scene.upgrade(1));
		scene.click(scene.upgrade(2));
		scene.click(scene.muteToggle);
		scene.wait(1);
		long power = goku.powerLevel;
		scene.quit();

		// The settings stay in memory across builds, so the new scene reads what quit saved:
		// income 1 + 1 = 2, tapAmount 2 and costs 12500 and 39.
		Scene next = Scene.build();
		next.wait(Scene.step);
		goku loaded = next.heroes[0].GetComponent<goku>();
		Assert.Equal(power, loaded.powerLevel);
		Assert.Equal(2, loaded.perSecondAmount);
		Assert.Equal(2, loaded.tapAmount);
		Assert.Equal("1", next.upgrade(1).GetComponent<upgrade_button_1>().upgradeLevelText.text);
		Assert.Equal("12500", next.upgrade(1).GetComponent<upgrade_button_1>().upgradecostText.text);
		Assert.Equal("1", next.upgrade(2).GetComponent<upgrade_button_2>().upgradeLevelText.text);
		Assert.Equal("39", next.upgrade(2).GetComponent<upgrade_button_2>().upgradecostText.text);
		Assert.Equal(0, next.aura.GetComponent<aura>().soundOn);

		// Income bought just before quitting, with no tick since, is kept.
		loaded.powerLevel = 39;
		// 39 buys upgrade 2 again, so the saved income becomes 2 + 1 = 3.
		next.click(next.upgrade(2));
		next.quit();
		Scene last = Scene.build();
		last.wait(Scene.step);
		Assert.Equal(3, last.heroes[0].GetComponent<goku>().perSecondAmount);
	}

	[Fact]
	public void removeZerosNamesTheUnitOfEachDigitCount() {
		// Below a million the digits print as they are; from there on, three decimals are kept by
		// cutting, not rounding, so 1234567 gives 1.234 Mil. 999999.5 reaches a million and gives
		// 1.000 Mil. A value past the Qdr range prints all its digits again.
		object[][] cases = {
			new object[] { 0f, "0" }, new object[] { 999999f, "999999" }, new object[] { 999999.5f, "1.000 Mil" },
			new object[] { 1234567f, "1.234 Mil" }, new object[] { 12345678f, "12.345 Mil" }, new object[] { 123456789f, "123.456 Mil" },
			new object[] { 1234567890f, "1.234 Bil" }, new object[] { 12345678901f, "12.345 Bil" }, new object[] { 123456789012f, "123.456 Bil" },
			new object[] { 1234567890123f, "1.234 Tr" }, new object[] { 12345678901234f, "12.345 Tr" }, new object[] { 123456789012345f, "123.456 Tr" },
			new object[] { 1234567890123456f, "1.234 Qdr" }, new object[] { 12345678901234567f, "12.345 Qdr" },
			new object[] { 123456789012345678f, "123.456 Qdr" }, new object[] { 1152921504606846976f, "1152921504606846976" },
		};
		foreach(object[] pair in cases) {
			Assert.Equal(pair[1], game.removeZeros((float)pair[0]));
		}
	}
}
