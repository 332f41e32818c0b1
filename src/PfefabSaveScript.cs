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


			int opend = mainmenu.opend;
				SaveOpend = opend;
			int coins = mainmenu.coins is int ? (int)mainmenu.coins : 0;
				savedCoins = coins;	
				

		}

	}
}
