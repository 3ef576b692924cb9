/*
 * Draws a scaled OnGUI menu that shows either a single boat button or, when the static boatselect
 * flag is set, a two-row grid of eight level buttons whose unlocked state comes from PlayerPrefs
 * strings. Awake runs first. It writes any missing PlayerPrefs keys (restart flag, sound toggle,
 * stage counter) and starts the attached AudioSource when sound is on. Button presses load scenes
 * by build index and then request an interstitial through admobCallInstance.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour { 		
	
	public GoogleMobileAdsDemoScript admobCallInstance;
	
	public bool sound;
	Vector3 scale;
	/// <summary>
	/// Static, so its value survives scene loads, and it decides which of the two menu screens
	/// OnGUI draws.
	/// </summary>
	public static bool boatselect = false; 
	
	public Texture2D BGtexture;
	public Texture BG3Texture;
	public GUIStyle speedboat;
	public GUISkin gamelevelskins;
	public GUIStyle MoreGamebtnstyle;
	public GUIStyle settingstyle;
	
	public GUIStyle lockbuttonstyle;
	
	public GUIStyle menusettings;
	public GUIStyle textstyle;
	public GUIStyle backbuttonstyle;

	public int x3;
	public int y3;

	public int x4;
	public int y4;

	public int x5;
	public int y5;

	public int x6;
	public int y6;

	public int x7;
	public int y7;

	public int x8;
	public int y8;

	public int y9;
	public int x9;

	public int[] xvalues;
	public int[] yvalues;
	public bool showsettings = false;

	public GUIStyle Unlockbuttonstyle;

	private int Unlockstages = 0;
	public int dummyvar;
	
	private bool isloading = false;
	public GUIStyle loadingstyle;
	private int totalstages = 12;

	public AudioClip Buttonclicksound;


	
	/// <summary>
	/// Reference resolution that every Rect coordinate below is written in; OnGUI scales these to
	/// the real screen.
	/// </summary>
	public float originalWid = 2048f;
	public float originalHeig = 1536f;
	

	void Awake ()
	{	
		Application.targetFrameRate = 60;
		
		// A nonzero Restart value hides this menu object for one start and then resets itself to
		// 0, so the next load shows the menu again; a missing key is created as 0.
		if (PlayerPrefs.HasKey("Restart")) {
			if(PlayerPrefs.GetInt("Restart")==0)
			{
			}
			else{
				gameObject.SetActive(false);
				PlayerPrefs.SetInt("Restart",0);
			}
		}
		
		else{
			PlayerPrefs.SetInt("Restart",0);
		}


		// Sound defaults to on: a missing soundt key is written as 1 and handled the same as a
		// stored 1.
		if(PlayerPrefs.HasKey("soundt")) {

			if(PlayerPrefs.GetInt("soundt")==1){
				audio.Play();
				sound = true;
			}
			else sound = false;
		}else {
			
			PlayerPrefs.SetInt("soundt",1);
			audio.Play();
			sound = true;
		}
		if (PlayerPrefs.HasKey("UnlockStageboat11")){
			
			dummyvar = PlayerPrefs.GetInt("UnlockStageboat11");
			
		}else {
			PlayerPrefs.SetInt("UnlockStageboat11",1);
			dummyvar = 1;
		}

	}
	void Start()
	{
		isloading = false;
		// Build scene count minus one, e.g. 10 scenes in the build give 9.
		totalstages = Application.levelCount;
		totalstages = totalstages - 1;
	}

	void OnGUI () {

		// For a 1024x768 screen both factors are 0.5, so the 979x509 boat button is drawn at about
		// 490x255 pixels.
		scale.x = Screen.width/originalWid; // calculate hor scale
		scale.y = Screen.height/originalHeig; // calculate vert scale
		scale.z = 1;
		// Saved here and put back at the end of OnGUI, so the scaled matrix does not stay set on
		// GUI.matrix afterwards.
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);


		// Draw background
		if(boatselect)
			GUI.DrawTexture(new Rect(0,0,originalWid,originalHeig),BGtexture);
		else
			GUI.DrawTexture(new Rect(0,0,originalWid,originalHeig),BG3Texture);


		if(!boatselect)
		{
			// While the settings flag is set, GUI.enabled is turned off before the boat button, so
			// that button is drawn but cannot be clicked.
			if(showsettings){
				GUI.enabled = false;
			}

			if(GUI.Button(new Rect(originalWid-889f,originalHeig-500,979,509),string.Empty,speedboat))
			{
				// The stage counter is read again on each click, and the sound check uses the flag
				// set in Awake.
				Unlockstages = PlayerPrefs.GetInt("UnlockStageboat11");
				if(sound){
					AudioSource.PlayClipAtPoint(Buttonclicksound,transform.position);
				}
				
				Application.LoadLevel(9);
				admobCallInstance.ShowInterstitial();
			}

		}
		else
		{
			if(GUI.Button(new Rect(originalWid-1993f,originalHeig-278f,239,230),string.Empty,backbuttonstyle)){
				
				Application.LoadLevel(9);
			}	

			// Grid cells are 323x377 with a 400-unit step. Columns start at x 248, 648, 1048 and
			// 1448, and rows start at y 336 and 736, in reference units. Level 1 has no unlock
			// check.
			if (GUI.Button (new Rect(originalWid-1800f,originalHeig-1200f,323,377), string.Empty, gamelevelskins.customStyles[0])) {     //level 1 unlock      
				Application.LoadLevel(1);   //level 1 scene  		
				admobCallInstance.ShowInterstitial();
			}			
			// Level N (2 to 8) is playable only when the PlayerPrefs string levelNCleared equals
			// exactly "true". Its unlocked style is customStyles[2N-3] and its locked style is
			// customStyles[2N-2]; for example, level 2 uses 1 and 2.
			if(PlayerPrefs.GetString("level2Cleared")=="true"){
				if (GUI.Button (new Rect(originalWid-1400f,originalHeig-1200f,323,377),string.Empty, gamelevelskins.customStyles[1])) {	//level 2 unlock			
					Application.LoadLevel(2);   //level 2 scene  			
					admobCallInstance.ShowInterstitial();
				}
			}
			else{
				// Locked buttons are still drawn and accept clicks, but a click does nothing.
				if (GUI.Button (new Rect(originalWid-1400f,originalHeig-1200f,323,377),string.Empty, gamelevelskins.customStyles[2])) {  //level 2 lock
				
				}
			}
			if(PlayerPrefs.GetString("level3Cleared")=="true"){  //level 3 unlock
				if (GUI.Button (new Rect(originalWid-1000f,originalHeig-1200f,323,377), string.Empty, gamelevelskins.customStyles[3])) {
					Application.LoadLevel(3);  //level 3 scene    			
					admobCallInstance.ShowInterstitial();
				}					
			}
			else{
				if (GUI.Button (new Rect(originalWid-1000f,originalHeig-1200f,323,377), string.Empty, gamelevelskins.customStyles[4])) {   //level 3 lock 
				
				}				
			}

			if(PlayerPrefs.GetString("level4Cleared")=="true"){	
				if (GUI.Button (new Rect(originalWid-600f,originalHeig-1200f,323,377), string.Empty, gamelevelskins.customStyles[5])) {		//level 4 unlock				
					Application.LoadLevel(4);    //level 4 scene  				
					admobCallInstance.ShowInterstitial();
				}
			}
			else{
				if (GUI.Button (new Rect(originalWid-600f,originalHeig-1200f,323,377), string.Empty, gamelevelskins.customStyles[6])) { 	//level 4 lock 
				
				}
			}



			// The second grid row starts here, at reference y 736.
			if(PlayerPrefs.GetString("level5Cleared")=="true"){ //level 5 unlock
				if (GUI.Button (new Rect(originalWid-1800f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[7])) {
					Application.LoadLevel(5);   			
					admobCallInstance.ShowInterstitial();
				}					
			}
			else{
				if (GUI.Button (new Rect(originalWid-1800f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[8])) {   //level 5 lock				
				}
			}


			if(PlayerPrefs.GetString("level6Cleared")=="true"){
				if (GUI.Button (new Rect(originalWid-1400f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[9])) { //level 6 unlock
					Application.LoadLevel(6);   			
					admobCallInstance.ShowInterstitial();
				}
			}
			else{
				if (GUI.Button (new Rect(originalWid-1400f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[10])) {			//level 6 lock 				
				}

			}

			
			if(PlayerPrefs.GetString("level7Cleared")=="true"){
				if (GUI.Button (new Rect(originalWid-1000f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[11])) {		//level 7 unlock
					Application.LoadLevel(7);  //level 7 scene    			
					admobCallInstance.ShowInterstitial();
				}
				
			}
			else{
				if (GUI.Button (new Rect(originalWid-1000f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[12])) {			//level 7 lock

				}
			}


			if(PlayerPrefs.GetString("level8Cleared")=="true"){
				if (GUI.Button (new Rect(originalWid-600f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[13])) {				//level 8 unlock			
					Application.LoadLevel(8);  //level 8 scene    			
					admobCallInstance.ShowInterstitial();
				}
			}
			else{
				if (GUI.Button (new Rect(originalWid-600f,originalHeig-800f,323,377), string.Empty, gamelevelskins.customStyles[14])) { 			//level 8 lock
				}
			}



		}
		
		GUI.matrix = svMat; // restore matrix
	} // End OnGUI
} //End class
