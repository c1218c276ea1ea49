/*
 * Runs the race clock from the moment the start countdown ends and shows it on the attached Text
 * as minutes, seconds and hundredths.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cronometro : MonoBehaviour {
	
	/// <summary>
	/// Text component on this same GameObject; Update writes to it every running frame.
	/// </summary>
	private Text texto;
	/// <summary>
	/// Static so GameManager.Goal can read the finishing time for the best-time record.
	/// </summary>
	public static float 	tiempo;
	
	
	// Use this for initialization
	void Start () {
		
		texto=GetComponent<Text>() ;
		tiempo=0;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Holds the clock while the countdown is above 1 and after the race is marked finished.
		if(GameManager.count>1 || GameManager.finish)
			return;
		tiempo += 	1*Time.deltaTime;	
		// For example, tiempo 75.5 gives 1 minute, 15 seconds and 0.5 × 100 = 50, shown as
		// "01:15:50".
		texto.text =""+Mathf.FloorToInt(tiempo/60).ToString("00")+":"+Mathf.FloorToInt(tiempo%60).ToString("00")+":"+Mathf.FloorToInt((tiempo%1)*100).ToString("00") ;
		
	}
	
	
}
