/*
 * Checks the level-select menu and the spawner from Program, stepping each at half a second per
 * frame. The menu tests set clear flags in PlayerPrefs and click buttons by name, and they expect
 * only the exact string "true" to count as cleared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, since PlayerPrefs and Application are static.
public class Tests {
	static void Play(int frames, MonoBehaviour scene) {
		for (int frame = 0; frame < frames; frame++) {
			MonoBehaviour.Frame(0.5f, scene);
		}
	}

	[Fact]
	public void ZombiesSpawnOneAtATimeAfterTheWaitUpToDeadCount() {
		var level = Program.Level();
		// With a 1-second wait and 0.5-second frames, the test expects TotalZombie to be 1 after
		// two frames while the clone count is unchanged, and a new clone at one of the spawn
		// points a frame later.
		level.minTime = level.maxTime = 1;
		var before = Program.Spawned().Length;
		Play(2, level);
		Assert.Equal((1, before), (level.TotalZombie, Program.Spawned().Length));
		Play(1, level);
		Assert.Contains(Program.Spawned().Last().transform.position, level.points.Select(point => point.transform.position));
		// Twenty more frames leave room for many more waits, so totals of 3 show that DeadCount
		// caps the spawning.
		Play(20, level);
		Assert.Equal((3, before + 3), (level.TotalZombie, Program.Spawned().Length));
	}

	[Fact]
	public void ALabelIsWhiteOnlyWhenTheLevelBeforeIsCleared() {
		var menu = Program.LevelSelect();
		PlayerPrefs.SetString("L1Cleared", "yes");
		PlayerPrefs.SetString("L2Cleared", "true");
		PlayerPrefs.SetString("L4Cleared", "true");
		Play(1, menu);
		Assert.Equal(new[] { Color.red, Color.white, Color.red, Color.white, Color.red },
			new[] { menu.L2Img.color, menu.L3Img.color, menu.L4Img.color, menu.L5Img.color, menu.L6Img.color });
	}

	[Fact]
	public void ALevelOpensOnlyWhenTheOneBeforeIsCleared() {
		for (int level = 2; level <= 6; level++) {
			var menu = Program.LevelSelect();
			var key = $"L{level - 1}Cleared";
			PlayerPrefs.SetString(key, "True");
			Program.Click(menu, "L" + level);
			Assert.False(menu.LoadingBarBg.activeSelf || menu.loading_Bar.enabled);
			PlayerPrefs.SetString(key, "true");
			Program.Click(menu, "L" + level);
			Assert.True(menu.LoadingBarBg.activeSelf && menu.loading_Bar.enabled);
			// Expects exactly two static fields of Selection_Level to hold true after a successful
			// click.
			Assert.Equal(2, typeof(Selection_Level).GetFields().Count(field => field.IsStatic && true.Equals(field.GetValue(null))));
			// Clearing the flag keeps it from leaking into later iterations and tests, since
			// PlayerPrefs is shared.
			PlayerPrefs.SetString(key, "");
		}
	}

	[Fact]
	public void LevelOneOpensAndFillsTheBarUntilItIsLoaded() {
		var menu = Program.LevelSelect();
		Program.Click(menu, "L1");
		Assert.True(menu.LoadingBarBg.activeSelf && menu.loading_Bar.enabled && Selection_Level.isL1 && Selection_Level.isLevel1);
		Play(1, menu);
		// Expects half a fill after one 0.5-second frame, and a full bar with level 1 loaded after
		// three frames.
		Assert.Equal(0.5f, menu.loading_Bar.fillAmount);
		Play(2, menu);
		Assert.Equal((1f, 1), (menu.loading_Bar.fillAmount, Application.loadedLevel));
	}

	[Fact]
	public void MainMenuLoadsLevelZero() {
		Program.Click(Program.LevelSelect(), "MainMenu");
		Assert.Equal(0, Application.loadedLevel);
	}
}
