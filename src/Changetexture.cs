/*
 * Swaps this object's texture to leveltext[level-1] for saved levels 1 to 19.
 */
using UnityEngine;

public class Changetexture : MonoBehaviour {
	int level;
	public Texture[  ] leveltext;
	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt("level");
		if (level > 0 && level < 20) {
				setLevelTexture ();
		}
	}

	void setLevelTexture(){
		GetComponent<Renderer>().material.mainTexture = leveltext[level-1];
	}
	
}
