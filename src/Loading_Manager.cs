using UnityEngine;
using System.Collections;

using UnityEngine.Advertisements;


using UnityEngine.SceneManagement;

public class Loading_Manager : MonoBehaviour
{

	public AsyncOperation async;
	public GameObject Loading_Screen;
	public GameObject Black_Screen;

	public GameObject Button_Screen;

	public bool isGameScene;


	public int LvlToLoad;

	int PlayNumber;


	//script to show loading screen on Every scene load
	// Use this for initialization
	void Start ()
	{
		Loading_Screen.SetActive (false);
	}

	/// <summary>
	/// ShowBlack marks the target as a game scene, which decides which screens remain after
	/// loading. Loading starts Delay seconds later through Invoke.
	/// </summary>
	public void Load_Level (int LevelNumber, float Delay, bool ShowBlack = false)
	{

		isGameScene = ShowBlack;

		Loading_Screen.SetActive (true);
		LvlToLoad = LevelNumber;
		Invoke ("Load_Now", Delay);
	}

	void Load_Now ()
	{
		
		StartCoroutine (Load_Level_Dynamically (LvlToLoad));
	}

	/// <summary>
	/// Yields once per frame until the load finishes; progress is only printed.
	/// </summary>
	IEnumerator Load_Level_Dynamically (int LevelToLoad)
	{

		async = SceneManager.LoadSceneAsync (LevelToLoad);
		while (!async.isDone) {
			print (async.progress);
			//If you have a progress bar, update it right here

			yield return null;
		}

	}//End of function Load_Level_Dynamically()

	/// <summary>
	/// In a game scene the loading screen stays up and Button_Screen is shown with isStarted false.
	/// Show_Ad_Now later clears them.
	/// </summary>
	void OnLevelWasLoaded()
	{
		if (isGameScene) {
			GameManager.isStarted = false;
			Button_Screen.SetActive (true);
		} else {
			Loading_Screen.SetActive (false);
			Button_Screen.SetActive (false);
		}
	}

	public void Show_Ad_Now(){

		GameManager.isStarted = true;

		// Every third call shows a video ad and resets the count. Counts 1 and 2 show an
		// interstitial, 3 shows a video, then it returns to 0.
		PlayNumber++;
		// The black screen covers play until an ad path hides it.
		Black_Screen.SetActive (true);
		Loading_Screen.SetActive (false);
		Button_Screen.SetActive (false);
		if (PlayNumber > 2) {
			PlayNumber=0;
			Show_Skippable_Video_Ad();

		} else {
			Ad.ShowInterstitial ();
		}

	}


	// Skippable video ad function
	void Show_Skippable_Video_Ad()
	{
		if (PlayerPrefs.GetInt ("Purchase_No_Ads", 0) == 0) {
			// With no video ready this falls back to the interstitial, which hides the black
			// screen itself if nothing is loaded.
			if (Advertisement.IsReady ("video")) {
				ShowOptions options = new ShowOptions { resultCallback = Give_Free_Time };
				Advertisement.Show ("video", options);
			} else {
				Ad.ShowInterstitial ();
			}
		} else {
			hideBlackScreen ();
		}
	}

	// Hide the black screen or splash screen
	public void hideBlackScreen(){
		Black_Screen.SetActive (false);
	}

	// this function call when watch video is success, fail or cancel
	void Give_Free_Time(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			hideBlackScreen ();
			break;

		case ShowResult.Skipped:
			//User skipped the video, no reward
			hideBlackScreen ();
			break;

		case ShowResult.Failed:
			//There is an error (the video could not be shown, e.g. no internet), no reward
			hideBlackScreen ();
			break;
		}
	}
}
