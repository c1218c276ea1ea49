/*
 * Holds the skin tables, indexed by skin number, that MySkin and Store read.
 */
using UnityEngine;
using System.Collections.Generic;

public class Colors_Textures : MonoBehaviour {

	public List<Texture> Tex_Player;
	public List<Color> Col_Helmet;
	public List<Color> Col_ATV;
	
}
