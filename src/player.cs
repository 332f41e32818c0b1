/*
 * Drives the car from the input axes, switches between the camera sets, and draws the HUD, pause,
 * game-over and stage-clear panels. The stage is cleared when atack.goal_kausu, raised by each
 * marker hit in order, equals joken. On clear it writes the save file once: first the opened-stage
 * count, raised by one when this is the highest opened stage and not the last, then the running
 * coin total. Awake reads the stored count into SaveData first.
 */
using UnityEngine;
using System.IO;

public class player : MonoBehaviour {

/// <summary>
/// Lives start at 5 and play ends only below zero, so the sixth hit from atack or car gives game
/// over.
/// </summary>
public static int zanki;
/// <summary>
/// Number of markers that must be reached to clear this stage, compared against atack.goal_kausu.
/// </summary>
public int joken ;

public GameObject cameraA ;
public GameObject cameraB ;
public GameObject cameraC ;
public GameObject cameraD ;
public GameObject cameraE ;
/// <summary>
/// Set to 1 after the clear save, so the file is written only once per scene load.
/// </summary>
public int recCheck = 0;

public int gamemode;
public float zPitch;

/// <summary>
/// Boxed bool; Start must set it before Update casts it with (bool).
/// </summary>
public object pause ;
public object SaveData ;
/// <summary>
/// 0 uses cameraA with cameraB as the rear view; 3 uses cameraC and cameraD with cameraE as the
/// rear view.
/// </summary>
public int CameraMode ;

public static int coins ;

public GUISkin skin;
public GUISkin skin2;

/// <summary>
/// Highest stage scene index; clearing it unlocks nothing further and disables Next.
/// </summary>
public static int MaxStage = 3;
/// <summary>
/// Set to 1 by the clear panel; fanfare watches it.
/// </summary>
public static int StageComplate = 0;

	// Use this for initialization
	void Start () {
		StageComplate = 0;
		zanki = 5;
		coins = 0 ;
	pause = false;
	cameraA.camera.enabled  = true;
	cameraB.camera.enabled  = false;
	cameraC.camera.enabled  = false;
	cameraD.camera.enabled  = false;
	cameraE.camera.enabled  = false;
	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log("prefab" + PfefabSaveScript.SaveOpend);
		Debug.Log("loadedlavel" + Application.loadedLevel);

		// At 0.02 s per frame, full axis input gives a vt of 0.2.
		float speed = Time.deltaTime * 10;//実用的な移動速度となるよう調整
		

		// Driving stops when lives run out, the stage is cleared or the game is paused; the else
		// branch then sets the pitch to 0.
		if(zanki >= 0 && joken != atack.goal_kausu && !(bool)pause) {
		
		float translation = Input.GetAxis("Horizontal") * speed;

		float vt = Input.GetAxis("Vertical") *speed;

		



		
		// Moves half of vt along the local forward axis, 0.1 units per frame in the example above.
		transform.Translate(0,0, vt / 2);


		// Pitch is ten times the absolute value of vt, floored at 0.6, so a vt of 0.2 gives 2.
		if(vt > 0)	zPitch = vt * 10; else zPitch = vt * -10;

		if(zPitch < 0.6) zPitch = 0.6f;


		audio.pitch = zPitch;
		
		// Steering turns only while moving, and it is mirrored when reversing so the car turns
		// like one backing up.
		if(Input.GetAxis("Vertical") != 0)
			if(vt < 0) transform.Rotate(0,translation * -10, 0);
			else transform.Rotate(0,translation * 10, 0);

		// In mode 0 the press enables cameras C and D; in mode 3 the inner check sees the same
		// press and returns to cameraA.
		if(Input.GetButtonDown("Viewpoint switching")){
		if( CameraMode == 0){
		cameraC.camera.enabled = true;
		cameraD.camera.enabled = true;
		CameraMode = 3;}
			else if(Input.GetButtonDown("Viewpoint switching")){
			if( CameraMode == 3){
			cameraC.camera.enabled = false;
			cameraD.camera.enabled = false;
			cameraA.camera.enabled = true;
			CameraMode = 0;}}

		}

		// While See rearward is held, each frame swaps the current mode's forward view for its
		// rear camera.
		if( CameraMode == 0){
			if(Input.GetButton("See rearward")){
				cameraA.camera.enabled = false;
				cameraB.camera.enabled = true;}
			else
			{
				cameraA.camera.enabled = true;
				cameraB.camera.enabled = false;
			}


		}

		else if ( CameraMode == 3){
			if(Input.GetButton("See rearward")){
				cameraC.camera.enabled = false;
				cameraD.camera.enabled = false;
				cameraE.camera.enabled = true;}
			else
			{
				cameraC.camera.enabled = true;
				cameraD.camera.enabled = true;
				cameraE.camera.enabled = false;
			}



		}
			
		
		


		
		}

		else {

			audio.pitch = 0;

		}

		// Runs every frame after clearing, but recCheck lets the body execute only once.
		if(joken == atack.goal_kausu){



			//ステージをクリアしたら、セーブ
			while (recCheck != 1) {
				// FileMode.Open throws if the file is missing; mainmenu's Awake is what creates
				// it.
				var st = new FileStream("test-js.dat", FileMode.Open, FileAccess.ReadWrite);
				var dataReader = new BinaryReader(st);
				var dataWriter = new BinaryWriter(st);

				int p;
				
				
				Debug.Log("read" + SaveData);

				// Opened 2 on stage 2 with MaxStage 3 writes 3, while replaying stage 1 writes 2
				// back unchanged.
				if(object.Equals(SaveData, Application.loadedLevel) && MaxStage > Application.loadedLevel){
				Debug.Log("if");

				dataWriter.Write(Application.loadedLevel + 1);} else dataWriter.Write(SaveData is int ? (int)SaveData : Application.loadedLevel);
				// The compound assignment also updates the shared static, so each clear adds this
				// stage's coins to the total that later saves carry.
				dataWriter.Write(PfefabSaveScript.savedCoins += coins);

				// Rereads the first integer only to log it.
				st.Seek(0, SeekOrigin.Begin);
				p=dataReader.ReadInt32();

				Debug.Log("Integer: " + p);
				st.Close();





				recCheck = 1;}
			

			
			//クリア
		}



		if(Input.GetButtonDown("Pause")){
			
			if (!(bool)pause) pause = true ;
			else pause = false;}

	   }

	//ここからファイル操作
	void Awake () {
		// Opens without creating, so a stage run before the menu has ever created the file throws
		// here.
		var st = new FileStream("test-js.dat", FileMode.Open, FileAccess.ReadWrite);
		var dataReader = new BinaryReader(st);
		
		int n;
		
		
		st.Seek(0, SeekOrigin.Begin);
		n=dataReader.ReadInt32();
		
		Debug.Log("Integer: " + n);
		SaveData = n;
		st.Close();

	}

	void OnGUI(){
		int W = Screen.width;
		int H = Screen.height;

		// object.Equals compares the boxed bool by value.
		if(object.Equals(pause, true) && zanki >= 0 && joken != atack.goal_kausu){

			pause = true;

			GUI.skin = skin2;
			
			GUILayout.BeginArea (new Rect(W / 6, H / 3 , W * 2/3, H/3));
			GUILayout.Label ("PAUSE");

			GUILayout.BeginHorizontal ();

			if (GUILayout.Button("Replay")){
				
				
				
				Application.LoadLevel(Application.loadedLevelName);
			}

			if (GUILayout.Button("Exit")){

				Application.LoadLevel(0);
				
			}
			
			if (GUILayout.Button("Continue")){
				
				pause = false;
			}

			

			GUILayout.EndHorizontal();



			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
		}



		// With 0 lives the HUD still shows; only -1 or less shows GAME OVER.
		if(zanki >= 0) {

			

			GUI.skin = skin;

GUI.Label(new Rect(10, 10, 640, 100), "残機: " + zanki + "\nコイン: " + coins +"\nステージ: " + Application.loadedLevel ); 
		
		
		}
	else {GUI.skin = skin2;
		GUILayout.BeginArea (new Rect(W / 6, H / 3 , W * 2/3, H/3));
		GUILayout.Label ("GAME OVER");
		
		GUILayout.BeginHorizontal ();
		
		if (GUILayout.Button("Replay")){
			
			
			
			Application.LoadLevel(Application.loadedLevelName);
		}

		if (GUILayout.Button("Exit")){
			
			Application.LoadLevel(0);
		}
		
		
		GUILayout.EndHorizontal();
		
		
		
		GUILayout.EndArea ();//ここまでGUIレイアウトグループ
	}


		if(joken == atack.goal_kausu){


			GUI.skin = skin2;
			
			GUILayout.BeginArea (new Rect(W / 6, H / 3 , W * 2/3, H/3));
			
			
			
			// Next sets 999, so the following OnGUI call takes the else branch and loads the next
			// scene.
			if (gamemode != 999){

				StageComplate = 1;
				
				GUILayout.Label ("STAGE CLEAR");
				
				GUILayout.BeginHorizontal ();
			
			if (GUILayout.Button("Replay")){
				
				
				
				Application.LoadLevel(Application.loadedLevelName);
			}
				if (GUILayout.Button("Exit")){
				
				Application.LoadLevel(0);
			}



			// ステージが最終ステージなら、次のステージへ進めないようにする
				if (MaxStage == Application.loadedLevel) {
				
				GUI.enabled = false;
				}
							
			if (GUILayout.Button("Next")){
				
 			
			
				gamemode = 999;
				
			}
				
				
				
				GUILayout.EndHorizontal();
				}
	
		else if (gamemode == 999){
			GUI.Label (new Rect(W / 6, H / 3 , W * 2/3, H/3), "Now loading...");
			
			// Uses build index plus one, so stage scenes must follow each other in build order.
			Application.LoadLevel(Application.loadedLevel + 1);
				
		}
			// Closes the area opened above for both the clear and the loading branches.
			GUILayout.EndArea ();//ここまでGUIレイアウトグループ
	}

	
	}
}
