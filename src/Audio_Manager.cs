/*
 * Toggles game sound and keeps the choice across sessions under the Audio_Status key. Start
 * applies the saved value to the global listener volume and the button sprite. Switch_Audio_Status
 * flips the value and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Audio_Manager : MonoBehaviour {
	public bool Audio_Enabled;
	public Image Image_Button;
	public Sprite Audio_ON;
	public Sprite Audio_OFF;
	// Use this for initialization
	void Start () {

		// The default of 1 turns sound on for a first run with nothing saved.
		if (PlayerPrefs.GetInt ("Audio_Status", 1) == 1) {
			Audio_Enabled = true;
			AudioListener.volume = 1f;
			GetComponent<AudioSource> ().Play ();
			Image_Button.sprite = Audio_ON;
		}
		else
		{
			Audio_Enabled = false;
			AudioListener.volume = 0f;
			Image_Button.sprite = Audio_OFF;
		}
	}
	

	public void Switch_Audio_Status(){

		if (Audio_Enabled) {
			Audio_Enabled = false;
			AudioListener.volume = 0f;
			PlayerPrefs.SetInt ("Audio_Status", 0);
			PlayerPrefs.Save ();
			Image_Button.sprite = Audio_OFF;
		} else {
			Audio_Enabled = true;
			AudioListener.volume = 1f;
			// Start plays the source only when sound is on, so enabling sound later may have to
			// start it here.
			if(!GetComponent<AudioSource> ().isPlaying){
			GetComponent<AudioSource> ().Play ();
			}
			PlayerPrefs.SetInt ("Audio_Status", 1);
			PlayerPrefs.Save ();
			Image_Button.sprite = Audio_ON;
		}
	}

}
