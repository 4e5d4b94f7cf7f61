/*
 * Drives the level menus through clicks, keys and direct method calls. Results are read from the
 * last frame's recorded GUI calls, the loaded scene and PlayerPrefs. The helpers find level
 * buttons by image names ending in "a". They read a level's stars or lock from the GUI calls drawn
 * right after its button, so they depend on that drawing order.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	static string[] LevelButtons()
	{
		return Engine.gui.Where(c => c.kind == "Button" && c.image.EndsWith("a")).Select(c => c.image).ToArray();
	}

	static string[] Levels(int first)
	{
		// Ten consecutive names starting at first, one page's worth: 11 gives level11a through
		// level20a.
		return Enumerable.Range(first, 10).Select(n => "level" + n + "a").ToArray();
	}

	// The stars lit under a level's button, or -1 where its lock shows instead.
	static int Stars(int level)
	{
		int at = Engine.gui.FindIndex(c => c.image == "level" + level + "a");
		// The call right after a level's button is either the lock or the first star, so a lock
		// there returns -1 without counting stars.
		if (Engine.gui[at + 1].image == "locked")
		{
			return -1;
		}
		// Counts lit stars among the three calls that follow the button.
		return Engine.gui.Skip(at + 1).Take(3).Count(c => c.image == "on-stars");
	}

	[Fact]
	public void TheGridShowsTenLevelsAPageAndStartUnlocksLevel1()
	{
		Load("LevelsMenu");
		Assert.Equal(1, PlayerPrefs.GetInt("LockedLevel1"));
		Assert.Equal(Levels(1), LevelButtons());
		// A click near the right edge turns to the next page, and one near the left edge turns
		// back.
		Run("click 750 400", "frames 1");
		Assert.Equal(Levels(11), LevelButtons());
		Run("click 40 400", "frames 1");
		Assert.Equal(Levels(1), LevelButtons());
	}

	[Fact]
	public void ALockedLevelShowsTheLockAndIgnoresAClick()
	{
		// Level 2 is unlocked with a score of 35, which lights two stars. Level 3 has no key set
		// and is expected to show the lock.
		PlayerPrefs.SetInt("LockedLevel2", 1);
		PlayerPrefs.SetInt("level2", 35);
		Load("LevelsMenu");
		Assert.Equal(0, Stars(1));
		Assert.Equal(2, Stars(2));
		Assert.Equal(-1, Stars(3));
		// Two frames pass so that a delayed load would also show. The scene is expected to stay
		// put, with no loading image.
		Run("click 360 200", "frames 2");
		Assert.Equal("LevelsMenu", Scene);
		Assert.Null(Shown("loading"));
	}

	[Fact]
	public void StarsLightAt10And30And50()
	{
		// Each threshold is paired with the score just below it: 50 gives 3, 49 gives 2, 30 gives
		// 2, 29 gives 1, 10 gives 1, and 9 gives none.
		int[] scores = { 50, 49, 30, 29, 10, 9 };
		for (int n = 1; n <= scores.Length; n++)
		{
			PlayerPrefs.SetInt("LockedLevel" + n, 1);
			PlayerPrefs.SetInt("level" + n, scores[n - 1]);
		}
		Load("LevelsMenu");
		Assert.Equal(new[] { 3, 2, 2, 1, 1, 0 }, Enumerable.Range(1, 6).Select(Stars));
	}

	[Fact]
	public void AClickOnAnUnlockedLevelShowsLoadingAndLoadsItAndBackGoesToMainMenu()
	{
		Load("LevelsMenu");
		Run("click 110 170", "frames 1");
		Assert.NotNull(Shown("loading"));
		Assert.Equal("level1", Scene);
		// level1 sits at build index 1.
		Assert.Equal(1, Application.loadedLevel);
		Load("LevelsMenu");
		Run("click 30 10", "frames 1");
		Assert.Equal("MainMenu", Scene);
		Load("LevelsMenu");
		Run("key escape", "frames 1");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void StartLevelWritesTheProgressUntilTheLevelIsLoaded()
	{
		Load("LevelsMenu");
		LevelsMenuScript menu = Get<LevelsMenuScript>("LevelsMenu");
		Material progressBar = Get<Renderer>("ProgressBar").material;
		// The coroutine is started directly so the progress bar can be read frame by frame. After
		// three frames it is at 0.5 and the scene is unchanged. On the fourth frame it reaches
		// 0.75 and level3 is loaded.
		menu.StartCoroutine(menu.startLevel(3));
		Host.Frames(3);
		Assert.Equal(0.5f, progressBar.floats["_Progress"]);
		Assert.Equal("LevelsMenu", Scene);
		Host.Frames(1);
		Assert.Equal(0.75f, progressBar.floats["_Progress"]);
		Assert.Equal("level3", Scene);
	}

	[Fact]
	public void LevelSelectionScalesItsScreenAndEscapeGoesToMainMenu()
	{
		// The screen is twice the 800x480 default, and both background images are expected to fill
		// all of it.
		Screen.width = 1600;
		Screen.height = 960;
		Load("LevelSelection");
		Assert.Equal("(0, 0, 1600, 960)", Shown("bg_black").rect.ToString());
		Assert.Equal("(0, 0, 1600, 960)", Shown("bg-frame").rect.ToString());
		Run("key escape", "frames 1");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void DrawLevelLoadsAnUnlockedLevelAndLocksTheRest()
	{
		Load("LevelSelection");
		LevelSelection selection = Get<LevelSelection>("LevelSelection");
		PlayerPrefs.SetInt("Level", 3);
		// The click is set before each drawLevel call. With Level at 3, level 4 draws locked and
		// its click loads nothing.
		Engine.click = new Vector2(90f, 100f);
		selection.drawLevel(4, 0.1f, 0.2f);
		Assert.Equal("locked", Engine.gui.Last().image);
		Host.Frames(1);
		Assert.Equal("LevelSelection", Scene);
		Engine.click = new Vector2(90f, 100f);
		selection.drawLevel(3, 0.1f, 0.2f);
		Assert.Equal("unlocked", Engine.gui.Last().image);
		// The rect origin is the fractions scaled to the 800x480 screen: 0.1 * 800 = 80 and 0.2 *
		// 480 = 96.
		Assert.Equal("(80, 96, 80, 64)", Engine.gui.Last().rect.ToString());
		Host.Frames(1);
		Assert.Equal("level3", Scene);
	}
}
