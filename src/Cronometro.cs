using UnityEngine;
using UnityEngine.UI;

public class Cronometro : MonoBehaviour {
	
	private Text texto;
	public static float 	tiempo;
	
	
	// Use this for initialization
	void Start () {
		
		texto=GetComponent<Text>() ;
		tiempo=0;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(GameManager.count>1 || GameManager.finish)
			return;
		tiempo += 	1*Time.deltaTime;	
		texto.text =""+((tiempo/60)*.01).ToString().Substring(2,2)+":"+((tiempo%60)*.01).ToString().Substring(2,2)+":"+((tiempo%1)).ToString().Substring(2,2) ;
		
	}
	
	
}
