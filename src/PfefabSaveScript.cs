/*
 * Survives scene loads and, in scene 0 only, copies the menu's opened-stage count and coins into
 * statics that stage saves add to.
 */
using UnityEngine;

public class PfefabSaveScript : MonoBehaviour {
	public static int SaveOpend = 0;
	public static int savedCoins = 0;

	void Start(){

		SaveStage();
	}

	// Update is called once per frame
	void Update () {

}

	void Awake () {
		DontDestroyOnLoad (this);

	}

	void SaveStage () {
		if(Application.loadedLevel == 0 ){


			SaveOpend = mainmenu.opend;
			savedCoins = mainmenu.coins is int ? (int)mainmenu.coins : 0;
				

		}

	}
}
