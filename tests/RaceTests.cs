/*
 * Runs races end to end: each test enters a level from the menu, sets steering and throttle by
 * command, lets time pass, and reads the results. It checks finish texts, saved money and
 * progress, car ranks, the timer, lap counting, the ad flow on each start, culture-independent
 * track parsing, the keyboard start and the pause menu. Full throttle (1) wins the default level,
 * Desert1, while 0.3 finishes last.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using Xunit;

public class RaceTests {
	[Fact]
	public void FullThrottleWinsTheRewardAndOpensTheNextLevel () {
		Play.Menu ();
		Play.Race ("1");
		Play.Run ("wait 60");
		// The finish marker "Meta" sits at z 210.
		Assert.Equal (new Vector3 (0, 0, 210), GameObject.Find ("Meta").transform.position);
		Assert.Equal ("You Win", Play.Find<Text> ("Result").text);
		// A win pays $250, and SlowThrottleLoses shows a loss pays $100. The total equals the
		// reward, so the fresh start left no money behind.
		Assert.Equal ("Level Reward : \n$250", Play.Find<Text> ("Reward").text);
		Assert.Equal ("You Have : \n$250", Play.Find<Text> ("Total").text);
		Assert.Equal (250, PlayerPrefs.GetInt ("Current_Money", 0));
		// A win raises CompletedGreen to 1 and stores the best position 1 under the level name.
		// That opens Desert2 but not Desert3.
		Assert.Equal (1, PlayerPrefs.GetInt ("CompletedGreen", 0));
		Assert.Equal (1, PlayerPrefs.GetInt ("Desert1", 0));
		Assert.True (Play.Find<Button> ("Continue").interactable);
		Assert.False (Play.Active ("Negro"));
		Play.Run ("call UI_Manager.On_Main_Menu", "wait 1", "call MainMenu.On_Play");
		Assert.True (Play.Find<Button> ("Desert2").interactable);
		Assert.False (Play.Find<Button> ("Desert3").interactable);
	}

	[Fact]
	public void SlowThrottleLoses () {
		Play.Menu ();
		Play.Race ("0.3");
		Play.Run ("wait 60");
		Assert.Equal ("You lose", Play.Find<Text> ("Result").text);
		Assert.Equal ("Level Reward : \n$100", Play.Find<Text> ("Reward").text);
		Assert.Equal (100, PlayerPrefs.GetInt ("Current_Money", 0));
		Assert.Equal (0, PlayerPrefs.GetInt ("CompletedGreen", 0));
		// At 0.3 throttle the player finishes fourth.
		Assert.Equal (4, Play.Find<PlayerCar> ("Player").position);
	}

	[Fact]
	public void CarsDropAndHoldThroughTheCountdownThenRaceInRankAgainstTheTimer () {
		Play.Menu ();
		Play.Race ("1");
		// After 3.5 seconds the car is grounded at the origin and the timer is still 0, so the
		// countdown holds the car. By 8.5 seconds in total the timer reads 4 to 5, so racing began
		// about 3.5 to 4.5 seconds after the start.
		Play.Run ("wait 3.5");
		PlayerCar human = Play.Find<PlayerCar> ("Player");
		Assert.True (human.IsGrounded);
		Assert.Equal (new Vector3 (0, 0, 0), human.transform.position);
		Assert.Equal (0, Cronometro.tiempo);
		Play.Run ("wait 0.6");
		Assert.Matches ("^00:00:[0-9][0-9]$", Play.Find<Text> ("Timer").text);
		Play.Run ("wait 4.4");
		Assert.InRange (Cronometro.tiempo, 4, 5);
		Assert.Equal (4, human.point);
		// Ranks are listed in GameManager.cars order.
		Assert.Equal (new[] { 1, 4, 3, 2 }, System.Array.ConvertAll (GameManager.cars, c => c.position));
	}

	[Fact]
	public void ACircuitFinishesAfterItsLaps () {
		Play.Menu ();
		Play.Run ("call MainMenu.OnClick_Levels 2", "wait 2");
		// Switching ModoDeJuego to circuit and calling setfinish 0 makes the finish depend on
		// laps. Throttle alone for 14.5 seconds does not finish. Steering for 2 seconds and then
		// 12 more seconds of throttle brings the lap count to 2 and a win.
		Object.FindObjectOfType<GameManager> ().ModoDeJuego = GameManager.levelMode.circuit;
		Play.Run ("call GameManager.setfinish 0", "call Loading_Manager.Show_Ad_Now", "call GameManager.setvertical 1", "wait 14.5");
		Assert.False (Play.Active ("FinishMenu"));
		Play.Run ("call GameManager.setvertical 0", "call GameManager.sethorizontal 1", "wait 2", "call GameManager.sethorizontal 0", "call GameManager.setvertical 1", "wait 12");
		Assert.Equal (2, Play.Find<PlayerCar> ("Player").lap);
		Assert.Equal ("You Win", Play.Find<Text> ("Result").text);
	}

	[Fact]
	public void StartsHideTheBlackScreenAndEveryThirdTakesTheVideoPath () {
		Play.Menu ();
		Play.Run ("call MainMenu.On_Store", "wait 1", "call Store.On_MainMenu", "wait 1", "call MainMenu.OnClick_Levels 2");
		Assert.True (Play.Active ("Loading"));
		// Three starts in a row: after the first two, Ad.interstitial is a new object; after the
		// third, the same one remains.
		for (int start = 1; start <= 3; start++) {
			Play.Run ("wait 2");
			Assert.Equal ("Desert1", Application.loadedLevelName);
			Assert.True (Play.Active ("Start"));
			Assert.False (GameManager.isStarted);
			InterstitialAd ad = Ad.interstitial;
			Play.Run ("call Loading_Manager.Show_Ad_Now", "wait 0.1");
			Assert.True (GameManager.isStarted);
			Assert.False (Play.Active ("Black"));
			Assert.Equal (start < 3, ad != Ad.interstitial);
			Play.Run ("call UI_Manager.On_Restart");
		}
	}

	[Fact]
	public void TrackPointsReadAlikeUnderACommaLocale () {
		Play.Menu ();
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// de-DE writes decimals with a comma, yet point 1 must still read as 1.5. The finally
		// restores the culture for later tests.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo ("de-DE");
		try {
			Play.Run ("call MainMenu.OnClick_Levels 3", "wait 2");
			Assert.Equal (new Vector3 (1.5f, 0, 30), PlayerCar.puntos[1]);
		} finally {
			System.Globalization.CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void SpaceStartsTheCountdown () {
		Play.Menu ();
		Play.Run ("call MainMenu.OnClick_Levels 2", "wait 2", "key Space", "wait 1");
		Assert.True (GameManager.isStarted);
		// One second after Space the count is near 4, one below the 5 it resets to.
		Assert.InRange (GameManager.count, 3.9f, 4.1f);
	}

	[Fact]
	public void TheInRaceMenuPausesRestartsAndLeaves () {
		Play.Menu ();
		Play.Race ("0");
		Play.Run ("call UI_Manager.On_Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Play.Active ("Canvas_Pause"));
		Play.Run ("call UI_Manager.On_Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Play.Active ("Canvas_Pause"));
		Play.Run ("call GameManager.pause Canvas_Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Play.Active ("Canvas_Pause"));
		Play.Run ("call GameManager.pause Canvas_Pause");
		Assert.Equal (1, Time.timeScale);
		// moregames prints "OpenURL " followed by the URL.
		Assert.Contains ("OpenURL " + funcionesUI.moregamesUrl, Play.Run ("call GameManager.moregames"));
		Play.Run ("call UI_Manager.On_Next", "wait 2");
		Assert.Equal ("Desert2", Application.loadedLevelName);
		Play.Run ("call UI_Manager.On_Restart", "wait 2");
		Assert.Equal ("Desert2", Application.loadedLevelName);
		Play.Run ("call UI_Manager.On_Store", "wait 0.1");
		Assert.Equal ("Store", Application.loadedLevelName);
		// Next from level 13 leads to Desert1.
		Play.Run ("call Store.On_MainMenu", "wait 1", "call MainMenu.OnClick_Levels 13", "wait 2", "call UI_Manager.On_Next", "wait 2");
		Assert.Equal ("Desert1", Application.loadedLevelName);
		Play.Run ("call UI_Manager.On_Main_Menu", "wait 0.2");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}
