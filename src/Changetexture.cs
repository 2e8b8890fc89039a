using UnityEngine;

public class Changetexture : MonoBehaviour {
	int i;
	public Texture[  ] leveltext;
	// Use this for initialization
	void Start () {
		i = PlayerPrefs.GetInt("level");
		// Level n picks leveltext[n-1], so level 3 uses element 2.
		if (i > 0 && i < 20) {
				level1 ();
		}
	}

	void level1(){
		GetComponent<Renderer>().material.mainTexture = leveltext[i-1];
	}
	
}
