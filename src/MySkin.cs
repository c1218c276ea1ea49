/*
 * Applies a rider and vehicle skin to three renderers at start. It uses either random indices or
 * the choices saved by Store, and reads the colours and textures from the main camera's
 * Colors_Textures.
 */
using UnityEngine;

public class MySkin : MonoBehaviour {
	public bool isRandom;
	public int SelectedColBike;
	public int SelectedSkinPlayer;
	public Renderer rHelmet;
	public Renderer rPlayer;
	public Renderer rATV;
	Colors_Textures CT;
	void Start () {

		CT = Camera.main.GetComponent<Colors_Textures> ();

		if (isRandom) {
						// Both indices are drawn from Tex_Player's count, so Col_Helmet and
						// Col_ATV need at least that many entries.
						SelectedSkinPlayer = UnityEngine.Random.Range (0, CT.Tex_Player.Count);
			SelectedColBike = UnityEngine.Random.Range (0, CT.Tex_Player.Count);
				} else {
			SelectedSkinPlayer=PlayerPrefs.GetInt ("Selected_Player_Skin",0);
			SelectedColBike=PlayerPrefs.GetInt ("Selected_ATV_Skin",0);
				}



				// Index 2 is the third material slot, so each renderer needs at least three
				// materials.
				rHelmet.materials [2].color = CT.Col_Helmet [SelectedSkinPlayer];
				rPlayer.material.mainTexture = CT.Tex_Player [SelectedSkinPlayer];
				rATV.materials [2].color = CT.Col_ATV [SelectedColBike];


		
	}
	

}
