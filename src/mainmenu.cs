/*
 * Draws the title menu with immediate-mode GUI, picking a screen from gamemode on each OnGUI call.
 * Awake loads the save file's two integers, the opened-stage count and the coin total, into
 * statics. The stage select screen enables buttons up to that count and loads the matching scene.
 * The reset screen rewrites the file to one opened stage and zero coins.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class mainmenu : MonoBehaviour {
	
	public int gamemode ;
	public int i;
	public int tate_i;
	public int yoko_i;
	/// <summary>
	/// Highest stage number the player may select; stage buttons numbered above it are drawn
	/// disabled.
	/// </summary>
	static public int opend = 0;
	/// <summary>
	/// Coin total read from the save file, boxed as an int; PfefabSaveScript unboxes it and falls
	/// back to 0 for anything else.
	/// </summary>
	static public object coins;



	
	public Vector2 scrollViewVector = Vector2.zero;
	public GUISkin smallSkin;
	public GUISkin skin2;
	public Hashtable stageNo = new Hashtable();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI(){


		// Each area is two thirds wide and half high, offset by a sixth of the width and a quarter
		// of the height, so at 1200x800 it is 200,200,800,400.
		int W = Screen.width;
		int H = Screen.height;
		GUI.skin = skin2;

		

		
		
		

		// Screens: 0 title, 1 stage select, 2 reset confirmation, 3 reset done, 4 about, 5 help,
		// 999 loading.
		if (gamemode == 0){
			GUILayout.BeginArea (new Rect(W / 6, H / 4 , W * 2/3, H/2));
			GUILayout.Label ("3DCG Parking Game");
			GUILayout.BeginHorizontal();
			if (GUILayout.Button("Play")){
				gamemode = 1;
			}
			
			if (GUILayout.Button("Help")){
				gamemode = 5;
			}
			GUILayout.EndHorizontal();


			GUILayout.BeginHorizontal();

			if (GUILayout.Button("初期化")){
				gamemode = 2;
			}

			if (GUILayout.Button("About")){
				gamemode = 4;
			}
			GUILayout.EndHorizontal();


			if (GUILayout.Button("Quit")){
				Application.Quit();
			}

			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
		}


		else if (gamemode == 1) {
			GUILayout.BeginArea (new Rect(W / 6, H / 4 , W * 2/3, H/2));
			GUILayout.Label ("ステージを選んでください。");

			GUI.skin = smallSkin;
			GUILayout.Label ("持っているコイン数: " + coins + "  必要なコイン数: 5");


			GUI.skin = skin2;
			GUILayout.BeginVertical();
			GUILayout.BeginHorizontal ();
			
			
			// Stage button numbers double as scene build indices, with scene 0 being this menu.
			for (yoko_i =1; yoko_i <= 10; yoko_i ++) {
				
				
				
				
				
			// Once a number exceeds opend, GUI.enabled stays false for the rest of the row, so
			// with opend 2 buttons 1 and 2 work and 3 to 10 are greyed.
			if (opend < yoko_i ) GUI.enabled = false;

				if (GUILayout.Button(yoko_i.ToString())){
					
					
					
					// Mode 999 only shows a loading label until the new scene replaces this one.
					gamemode = 999;
					Application.LoadLevel(yoko_i);
					
				}
			}
			
			GUILayout.EndHorizontal();
			
			// Restores input so the Main menu button stays clickable after the disabled stage
			// buttons.
			GUI.enabled = true;

			GUILayout.BeginHorizontal ();
			
			if (GUILayout.Button("Main menu")){
				gamemode = 0;
			}
			
			GUI.enabled = false;
			GUILayout.Button("Back");
			GUILayout.Button("Next");
			
			GUILayout.EndHorizontal();

			GUILayout.EndVertical();
			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
			



		

		}

		else if (gamemode == 2) {
			GUILayout.BeginArea (new Rect(W / 6, H / 4 , W * 2/3, H/2));
			GUILayout.Label ("本当に初期化しますか?");

			GUILayout.BeginHorizontal ();
			if (GUILayout.Button("Yes")) {
			
			// The new stream starts at position 0, so the two writes overwrite the opened count
			// with 1 and the coins with 0.
			var st = new FileStream("test-js.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
			var dataReader = new BinaryReader(st);
			var dataWriter = new BinaryWriter(st);
				
				dataWriter.Write(1);
				dataWriter.Write(0);


			
			int o;
			
			
			st.Seek(0, SeekOrigin.Begin);
			o=dataReader.ReadInt32();
			coins = dataReader.ReadInt32();
			Debug.Log("Integer: " + o);
			opend = o;
			st.Close();
			gamemode = 3;
			
			}
			if (GUILayout.Button("No")) {
			gamemode = 0;
			}
			GUILayout.EndHorizontal();



			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
		}

		else if (gamemode == 3) {
			GUILayout.BeginArea (new Rect(W / 6, H / 4 , W * 2/3, H/2));
			GUILayout.Label ("初期化しました。");
			
			if (GUILayout.Button("Back")) {
				
				// SendMessage calls SaveStage on the scene object named GameObject, so a
				// PfefabSaveScript on it recopies the reset opend and coins into its statics.
				GameObject.Find("GameObject").SendMessage("SaveStage");
				gamemode = 0;
			}
			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
		}


	

		
		
		else if (gamemode == 4) {
			GUILayout.BeginArea (new Rect(W / 6, H / 4 , W * 2/3, H/2));
			GUILayout.Label ("About 3DCG Parking Game");
			GUI.skin = smallSkin;
			GUILayout.BeginHorizontal ();
			GUILayout.Label ("Version: β0.1.1.0  (C)2013 つきのわ・3DCGPG");

			if (GUILayout.Button("公式Web")) {
				
				Application.OpenURL("http://parking-maker.example/3dparking");
				
				
			}

			

			GUILayout.EndHorizontal();
			GUILayout.BeginHorizontal ();
			GUILayout.Label ("製作: つきのわ");
			
			if (GUILayout.Button("Web")) {
				
				Application.OpenURL("http://parking-maker.example/");
				
			}
			
			GUILayout.EndHorizontal();

			GUILayout.Label ("プラグイン協力・3DCGモデル協力: Unity Asset Store");
			GUILayout.BeginHorizontal ();
			GUILayout.Label ("音楽協力: On-Jin ～音人～");

			if (GUILayout.Button("Web")) {
				
				Application.OpenURL("http://www.yen-soft.com/ssse/");
				
			}
			
			GUILayout.EndHorizontal();



			if (GUILayout.Button("Back")) {
				
				gamemode = 0;
			}

			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
				}

		else if (gamemode == 5) {
		



			
			GUILayout.BeginArea (new Rect(W / 6, H / 4 , W * 2/3, H/2));
			// The content rect is a fixed 350 by 370, so the help text scrolls when the area is
			// smaller than that.
			scrollViewVector = GUI.BeginScrollView (new Rect (0, 0 , W * 2/3, H/2), scrollViewVector, new Rect (0, 0, 350, 370));

			
			



			GUILayout.Label ("Help");
			GUI.skin = smallSkin;
			GUILayout.Label ("※Readme.txtもあわせてお読みください。\n【遊び方】" + 
				"・青色の印のところに、車を駐車してください。\n" + 
				"・駐車するところは複数あることがあります。\n" + "・道路からはみ出すぎたり、障害物に接触したりすると残機が減ります。\n" + "・最後まで駐車できると、次のステージに行けます。\n" + 
				"・ステージはグループ分けされており、1グループに10ステージあります。\n" + "・グループ内の全ステージをクリアし、コインを一定数以上獲得すると次のグループへ進めます。\n" + 
				"・まだβ版ですので、一部のステージしか遊べません。\n" + 
				"【操作方法】(初期設定の場合)" + 
				"方向キー・WASDキー: 移動\nLeft Ctrlキー: 後ろを見る\nZキー: ポーズ  Xキー: クラクション  Cキー: 視点切り替え");



			if (GUILayout.Button("Back")) {
				
				gamemode = 0;
			}

			GUI.EndScrollView ();

			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
		}

		else if (gamemode == 999) 
			GUI.Label (new Rect(W / 6, H / 3 , W * 2/3, H/3), "Now loading...");


	}

	/// <summary>
	/// Unity runs every Awake before any Start in the scene, so opend and coins are loaded before
	/// PfefabSaveScript.Start copies them.
	/// </summary>
	void Awake () {
		var st = new FileStream("test-js.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
		var dataReader = new BinaryReader(st);
		var dataWriter = new BinaryWriter(st);

		int n;

		// A new or empty file gets the defaults of one opened stage and zero coins, so a first run
		// reads 1 and 0.
		if (st.Length == 0) {
			dataWriter.Write(1);
			dataWriter.Write(0);
		}

		// The writes leave the position at the end, so the stream must rewind before reading.
		st.Seek(0, SeekOrigin.Begin);
		n=dataReader.ReadInt32();
		coins = dataReader.ReadInt32();

		Debug.Log("Integer: " + n);
		opend = n;
		st.Close();

	}

	void Main () {
		i = 1;
	}
}
