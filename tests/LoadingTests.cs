/*
 * Checks that level changes pass through the "loading" scene before arriving, and that the
 * Continue button follows saved best positions or the unlock flag. It also checks that erasing
 * data clears saved progress and rebuilds the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests {
	[Fact]
	public void RestartGoesThroughLoadingBackIntoTheSameLevelReset () {
		Play.Menu ();
		Play.Race ("1");
		// Restart shows "loading" for one frame, then reloads the same level within 0.04 seconds
		// with race state reset: count is back at 5, there are no points, the car is at z 0 and
		// the race is not started.
		Play.Run ("wait 8", "call GameManager.restart", "wait 0.02");
		Assert.Equal ("loading", Application.loadedLevelName);
		Play.Run ("wait 0.04");
		Assert.Equal ("Desert1", Application.loadedLevelName);
		PlayerCar human = Play.Find<PlayerCar> ("Player");
		Assert.Equal (5, GameManager.count);
		Assert.Equal (0, human.point);
		Assert.Equal (0, human.transform.position.z);
		Assert.False (GameManager.isStarted);
		Assert.True (Play.Active ("Start"));
	}

	[Fact]
	public void TheNextLevelButtonFollowsTheBestPositionSaved () {
		Play.Menu ();
		// A saved best position of 2 for Desert1 opens Continue even though this race is lost.
		PlayerPrefs.SetInt ("Desert1", 2);
		Play.Race ("0.3");
		Play.Run ("wait 60");
		Assert.Equal ("You lose", Play.Find<Text> ("Result").text);
		Assert.True (Play.Find<Button> ("Continue").interactable);
	}

	[Fact]
	public void TheNextLevelButtonOpensWhenUnlockedThroughLoading () {
		Play.Menu ();
		Play.Race ("0.3");
		Play.Run ("wait 60");
		Assert.False (Play.Find<Button> ("Continue").interactable);
		// unlockall.unlocked is static, so the finally resets it and the following tests start
		// locked.
		try {
			unlockall.unlocked = true;
			Play.Run ("wait 0.02");
			Assert.True (Play.Find<Button> ("Continue").interactable);
		} finally {
			unlockall.unlocked = false;
		}
		Play.Run ("call LevelButton.openLevel", "wait 0.02");
		Assert.Equal ("loading", Application.loadedLevelName);
		Play.Run ("wait 0.04");
		Assert.Equal ("Desert2", Application.loadedLevelName);
	}

	[Fact]
	public void EraseDataClearsAllAndReloadsTheMenu () {
		Program.Start ();
		PlayerPrefs.SetInt ("CompletedGreen", 3);
		Play.Run ("wait 1.5");
		MainMenu before = Object.FindObjectOfType<MainMenu> ();
		Play.Run ("call EraseData.erasedata", "wait 0.02", "call MainMenu.On_Play");
		// NotSame proves the menu object was rebuilt, not just refreshed.
		Assert.NotSame (before, Object.FindObjectOfType<MainMenu> ());
		Assert.Equal (-1, PlayerPrefs.GetInt ("CompletedGreen", -1));
		Assert.False (Play.Find<Button> ("Desert2").interactable);
	}
}
