/*
 * Checks the splash timing and the switching between the main and level-selection panels. It also
 * checks level-button locking driven by the saved "CompletedGreen" count, and the audio toggle
 * whose state is saved as "Audio_Status" and restored after a scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {
	[Fact]
	public void SplashLeavesForTheMainMenuAfterOneSecond () {
		Program.Start ();
		// The splash is still shown at 0.9 seconds and gone by 1.1 seconds, so the switch lands
		// near one second.
		Play.Run ("wait 0.9");
		Assert.Equal ("Splash", Application.loadedLevelName);
		Play.Run ("wait 0.2");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.True (Play.Active ("Panel_Main_Menu"));
	}

	[Fact]
	public void PlayAndBackSwitchThePanels () {
		Play.Menu ();
		Play.Run ("call MainMenu.On_Play");
		Assert.True (Play.Active ("Panel_Level_Selection"));
		Assert.False (Play.Active ("Panel_Main_Menu"));
		Play.Run ("call MainMenu.On_Back");
		Assert.True (Play.Active ("Panel_Main_Menu"));
		Assert.False (Play.Active ("Panel_Level_Selection"));
	}

	[Fact]
	public void LevelButtonsFollowProgressAndResetDataLocksThem () {
		Program.Start ();
		// With 2 completed, Desert3 opens but Desert4 stays locked and its label takes the
		// button's disabled color. Snow1 is open and Snow2 is locked.
		PlayerPrefs.SetInt ("CompletedGreen", 2);
		Play.Run ("wait 1.5", "call MainMenu.On_Play");
		Assert.True (Play.Find<Button> ("Desert3").interactable);
		Button locked = Play.Find<Button> ("Desert4");
		Assert.False (locked.interactable);
		Assert.Equal (locked.colors.disabledColor, Play.Find<Text> ("Desert4").color);
		Assert.True (Play.Find<Button> ("Snow1").interactable);
		Assert.False (Play.Find<Button> ("Snow2").interactable);
		// The "show" command prints the name, the label and "[can click]" for each clickable
		// button.
		Assert.Contains ("Desert3 \"Desert3\" [can click]", Play.Run ("show"));
		Play.Run ("call MainMenu.ResetData");
		Assert.False (Play.Find<Button> ("Desert2").interactable);
		Assert.True (Play.Find<Button> ("Desert1").interactable);
	}

	[Fact]
	public void AudioSwitchMutesAndItsStateIsKept () {
		Play.Menu ();
		Assert.True (Play.Find<AudioSource> ("Audio_Manager").isPlaying);
		Play.Run ("call Audio_Manager.Switch_Audio_Status");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, PlayerPrefs.GetInt ("Audio_Status", 1));
		// Loading scene 1 directly checks that the muted state is restored from what was saved.
		// The volume stays 0, the music is stopped and the icon sprite is "Audio OFF".
		Application.LoadLevel (1);
		Play.Run ("wait 0.1");
		Assert.Equal (0, AudioListener.volume);
		Assert.False (Play.Find<AudioSource> ("Audio_Manager").isPlaying);
		Assert.Equal ("Audio OFF", Play.Find<Image> ("Audio").sprite.name);
		Play.Run ("call Audio_Manager.Switch_Audio_Status");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (Play.Find<AudioSource> ("Audio_Manager").isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("Audio_Status", 0));
	}
}
