/*
 * Each test starts a fresh game through Play, drives it with text commands such as "wait" and
 * "call", and then checks what components did. The checks cover group hiding and cleanup, the
 * object that survives scene loads, screen and ad setup, swinging button scales, the spinning
 * store bike, the sky rotation, animation speed and level-streaming answers. Time moves only
 * through "wait" commands, so frame-based values are sampled between them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests {
	/// <summary>The scale's x each frame for the given seconds.</summary>
	static List<float> Scales (Transform t, float seconds) {
		List<float> scales = new List<float> ();
		for (int i = 0; i < seconds / 0.02f; i++) {
			Play.Run ("wait 0.02");
			scales.Add (t.localScale.x);
		}
		return scales;
	}

	/// <summary>
	/// The peak must lie between 1.15 and 1.2, and some later frame must drop back to between 1 and
	/// 1.05. This proves the scale rises and then returns instead of only growing.
	/// </summary>
	static void AssertSwings (List<float> scales) {
		int top = scales.IndexOf (scales.Max ());
		Assert.InRange (scales [top], 1.15f, 1.2f);
		Assert.InRange (scales.Skip (top).Min (), 1, 1.05f);
	}

	[Fact]
	public void AGroupHidesShowsAndCleansUp () {
		Play.Menu ();
		qb_Group group = new GameObject ("Rocks").AddComponent<qb_Group> ();
		GameObject rock = new GameObject ("Rock");
		group.AddObject (rock);
		Play.Run ("call qb_Group.Hide");
		Assert.False (rock.activeInHierarchy);
		Play.Run ("call qb_Group.Show");
		Assert.True (rock.activeInHierarchy);
		Play.Run ("call qb_Group.CleanUp");
		Assert.Null (GameObject.Find ("Rocks"));
		Assert.Null (GameObject.Find ("Rock"));
	}

	[Fact]
	public void TheKeptObjectSurvivesLoadsTheScreenNeverSleepsAndAdmobLoads () {
		Play.Menu ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.NotNull (Object.FindObjectOfType<Loading_Manager> ());
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal ("YOUR_ADMOB_ID", Admob.admobIdS);
		Assert.True (Admob.interstitial.IsLoaded ());
	}

	[Fact]
	public void ButtonsSwingBetweenTheirScalesAndTheStoreBikeSpins () {
		Play.Menu ();
		AssertSwings (Scales (GameObject.Find ("Play").transform, 2));
		Play.Run ("call MainMenu.On_Store", "wait 1");
		Transform bike = GameObject.Find ("Bike").transform;
		float turned = bike.eulerAngles.y;
		Play.Run ("wait 1");
		// One second of turning must add 30 degrees, compared to 2 decimal places.
		Assert.Equal (30, bike.eulerAngles.y - turned, 2);
		AssertSwings (Scales (Object.FindObjectOfType<Video_Ad_Button_Blink> ().Button_Ad, 3));
	}

	[Fact]
	public void TheSkyKeepsItsRotationAndTheAnimationPlaysAtDoubleSpeed () {
		Play.Menu ();
		Play.Race ("0");
		Transform sky = GameObject.Find ("Sky").transform;
		sky.Rotate (0, 45, 0);
		// The 45-degree turn made by the test must be undone within one frame, leaving the sky at
		// (90, 0, 0).
		Play.Run ("wait 0.02");
		Assert.Equal (new Vector3 (90, 0, 0), sky.eulerAngles);
		Assert.Equal (2, Play.Find<Animation> ("Flag") ["Default Take"].speed);
	}

	[Fact]
	public void LevelStreamingAnswersFromTheBuiltScenes () {
		Program.Start ();
		// Level 13 reports loadable with full progress, while 16 does not.
		Assert.True (WebGLLevelStreaming.CanStreamedLevelBeLoaded (13));
		Assert.Equal (1, WebGLLevelStreaming.GetStreamProgressForLevel (13));
		Assert.False (WebGLLevelStreaming.CanStreamedLevelBeLoaded (16));
	}
}
