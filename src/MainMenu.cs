/*
 * Drives the main menu and level-selection panels and unlocks level buttons from saved progress.
 * Start picks the open panel from the Store.isPlay flag, and the click handlers load scenes
 * through Loading_Manager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {
	public GameObject Panel_Main_Menu;
	public GameObject Panel_Level_Selection;
	public List<Button> LevelGreen; 
	public List<Button> LevelSnow;
	public int CompletedSnow;
	public int CompletedGreen;
	// Use this for initialization
	void Start () {
		Set_Levels ();

		// Store.On_MainMenu sets this flag before loading this scene, so returning from the store
		// opens level selection; clearing it keeps later visits on the main menu.
		if (Store.isPlay) {
			Store.isPlay=false;
			Panel_Main_Menu.SetActive(false);
			Panel_Level_Selection.SetActive(true);
				} else {
			Panel_Main_Menu.SetActive(true);
			Panel_Level_Selection.SetActive(false);
				}
	}

	void Set_Levels(){
		
		CompletedSnow=PlayerPrefs.GetInt ("CompletedSnow", 0);
		CompletedGreen=PlayerPrefs.GetInt ("CompletedGreen", 0);
		// Level a unlocks when a <= the completed count, so CompletedSnow 2 unlocks buttons 0, 1
		// and 2. Each list needs at least six buttons.
		for (int a = 0; a < 6; a++) {
			if(a<=CompletedSnow){
				LevelSnow[a].interactable=true;
			}
			else{
				LevelSnow[a].interactable=false;
				LevelSnow[a].GetComponentInChildren<Text>().color=LevelSnow[a].colors.disabledColor;
			}
			if(a<=CompletedGreen){
				LevelGreen[a].interactable=true;
			}
			else{
				LevelGreen[a].interactable=false;
				LevelGreen[a].GetComponentInChildren<Text>().color=LevelGreen[a].colors.disabledColor;
			}
		}
	}

	public void MoreGamesClick() {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}


	public void On_Store(){
		// Scene index 14 is the scene that Store returns from.
		FindObjectOfType<Loading_Manager> ().Load_Level (14, 0.1f);
	}

	public void OnClick_Levels(int lvlNumber){
		// Passing true makes Loading_Manager show Button_Screen after the load instead of hiding
		// its screens.
		FindObjectOfType<Loading_Manager> ().Load_Level (lvlNumber, 1.5f,true);
	}
	public void On_Play(){
		Panel_Main_Menu.SetActive(false);
		Panel_Level_Selection.SetActive(true);
	}
	public void On_Back(){
		Panel_Main_Menu.SetActive(true);
		Panel_Level_Selection.SetActive(false);
	}

	/// <summary>
	/// Clears the skin choices and level progress but leaves money and bought skins as they are.
	/// </summary>
	public void ResetData(){
		PlayerPrefs.SetInt ("Selected_Player_Skin", 0);
		PlayerPrefs.SetInt ("Selected_ATV_Skin", 0);
		PlayerPrefs.SetInt ("CompletedSnow", 0);
		PlayerPrefs.SetInt ("CompletedGreen", 0);
		PlayerPrefs.Save ();
		Set_Levels ();
	}
}
