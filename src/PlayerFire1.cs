/*
 * Runs the player's weapons, hit handling, HUD and end-of-level screens for a scene drawn with
 * Unity's immediate-mode GUI. Start resets static flags and objective counters, loads textures and
 * sizes the layout from screen height. Each frame, Update checks the current scene's clear
 * condition and the distance to trigger cubes; OnGUI reads those flags to draw the objectives,
 * level-clear, game-over or pause screens, or the gameplay HUD, and sets Time.timeScale to freeze
 * play. Pressing fire starts CameraJerk, which spends ammo, calls checkHit to raycast from screen
 * centre and dispatch on the collider's tag, and reloads an empty clip. The shared state is the
 * last RaycastHit in hit, the single enemyPower counter and the static Control_bool.
 */
using UnityEngine;
using System.Collections;

public class PlayerFire1 : MonoBehaviour {
	public GameObject prefebFireEffect;
	public GameObject prefebTerrain;
	public GameObject rlRocket;
	public GameObject prefebRLPartical;
	public GameObject gunFireFlamePos;
	public GameObject gunFireFlame;
	private GameObject prefebRL;
	public GameObject prefabExplosion;
	public GameObject enemyRegdollPrefab;
	public GameObject enemyFirePos;
	public GameObject zombie;
	public GameObject JoystickBG;
	public GameObject JoystickGameObj;
	public GameObject touchPad;
	public GameObject metalEffect;
	public GameObject concreteEffect;
	public GameObject dirtEffect;
	public GameObject bloodEffect;
	public GameObject brokenWall1;
	public GameObject brokenWall2;
	public GameObject brokenWall3;
	public GameObject wall1;
	public GameObject wall2;
	public GameObject wall3;

	public GameObject prefabBuildingFire;
	public GameObject prefabBuildingSmoke;

	public GameObject wall1Effect;
	public GameObject drums1;
	public GameObject wall2Effect;
	public GameObject drums2;
	public GameObject wall3Effect;
	public GameObject drums3;

	public int enemycounter;

	public GameObject rocket;
	GameObject explosion;
	
	public GameObject HeliExplosion;
	public GameObject factoryExplosion;
	public GameObject carExplosion;	

	public GameObject Destroy_Factory;
	public GameObject Factory;
	public GameObject largefireins;
	public GameObject destroyed_mrap_cougar4x4_veh;
	public GameObject destroyed_mrap_cougar4x4_veh1;
	public GameObject destroyed_3ds_file;
	public GameObject destroyed_3ds_file1;
	public GameObject destroyed_f16a ;
	public GameObject destroyed_f16b ;
	public GameObject destroyed_f16c;
	public GameObject destroyed_f16d;
	/// <summary>
	/// Static objective counters. Statics survive Application.LoadLevel, so Start sets them back to
	/// 0; Update compares them with a threshold for each scene to decide the level is clear.
	/// </summary>
	public static int Level1Objectives;
	public static int Level2Objectives;
	public static int Level3Objectives;
	/// <summary>
	/// Keeps the objectives label on screen until OnGUI sees the first key press. It is an instance
	/// field, so a reloaded scene shows the label again.
	/// </summary>
	bool Objective_bool = true ;
	public GameObject RadarObject;
	public GameObject SwitchObject;
	
	Vector2 touchDeltaPosition;

	public static float rotationSpeed = 130f;
	public object UnusedStateY,UnusedStateX;
	
	public float speed = 0.8f;
	/// <summary>
	/// One hit counter shared by every enemy, not kept per enemy. A normal hit takes it from 2 to 1
	/// and the next hit, on any enemy, takes it to 0 and kills that enemy, then it resets to 2.
	/// Example: one shot at enemy A (2 to 1), then one shot at enemy B (1 to 0), and B dies on its
	/// first hit.
	/// </summary>
	public int enemyPower = 2;
	
	/// <summary>
	/// Rounds left in the current clip of each weapon. ReloadWeapon refills them to these same
	/// starting values: 30, 8 and 1.
	/// </summary>
	public int playerGunBurst = 30;
	public int DplayerGunBurst = 8;
	public int rlGunBurst = 1;
	
	/// <summary>
	/// Whole-second Time.time before which the GUN may not fire, scope or be shown again.
	/// ReloadWeapon sets it to (int)(Time.time + 4), so the cast truncates the wait: at 12.7 s it
	/// becomes 16, a 3.3 s wait.
	/// </summary>
	public int timeReload;
	public int DtimeReload;
	/// <summary>
	/// Whole-second Time.time before which the RL fires again; the TT branch of CameraJerk also
	/// writes it.
	/// </summary>
	public int DFireTime;
	
	/// <summary>
	/// Reserve rounds for the GUN, shown as "clip / reserve". Each reload subtracts a whole 30, and
	/// firing requires it to be at least 0.
	/// </summary>
	public int countReload = 240;
	/// <summary>
	/// Rounds left for the RL. When it is 0 or less, pressing fire plays the empty sound at most
	/// once a second instead of firing.
	/// </summary>
	public int counterRL;
	public int tankHealth;
	public int levelActive;
	
	public static int mapActive;
	public static int stage;
	
	/// <summary>
	/// Result of the latest checkHit raycast. Every Hit* and *hit handler reads hit.point and
	/// hit.collider from it, so they are only valid right after a checkHit that struck something.
	/// </summary>
	public RaycastHit hit;
	public bool isLog;
	public static bool isSnipper;
	public static bool isPause;
	public bool isRL;
	
	public bool isReloadSec;
	public bool isReloadDef;
	public bool isReloadRL;
	public static bool isRocketFire;
	public bool istexFire = true;
	public bool isAdsPause;
	public bool collectionActivation;
	
	public bool isDeathAds = true;
	public bool isPlayLevelExplosion = true;
	public static bool maxdie;
	float alpha;
	public static bool correctWallHit;
	
	public Texture snipper;
	public GUIText uiText;
	public PlayerProperties SPlayerProperties;
	public AudioClip ReloadSound;
	public AudioClip FireSound;
	public AudioClip TTFireSound;
	public AudioClip EmptyBurstSound;
	public AudioClip RLFireSound;
	public AudioClip woodSound;
	public AudioClip metalSound;
	public AudioClip concreteSound;
	public AudioClip dirtSound;
	public AudioClip enemyDie1, enemyDie2;
	public AudioClip buttonClick;
	public AudioClip birdsAudio, crowAudio, windCrossing;
	
	public AudioClip explosionSound;
	public AudioClip playerBreathe;
	public AudioClip firstbulletreaction;

	public AnimationClip aniFire;
	public AnimationClip aniReload;
	public AnimationClip aniGetHit;
	public AnimationClip firstbullet;
	public AnimationClip hit1 ;
	public AnimationClip hit2 ;
	

	/// <summary>
	/// Captured once, when the component is created, so the layout built from them does not follow
	/// a later change in resolution.
	/// </summary>
	float SW = Screen.width, SH = Screen.height;
	
	public GUISkin guiSkin;
	
	Texture texPause;
	Texture texFire;
	public Texture Firetext;
	
	Texture texReload;
	Texture texSnipper;
	Texture texRL;
	Texture texSecGun;
	Texture texDifGun;
	Texture background;
	Texture texStand;
	Texture texSit;
	Texture targetPointer;
	Texture texDReload;
	Texture clockBG;
	Texture clockFG;
	Texture texResume;
	Texture texRestart;
	Texture texMenu;
	Texture texBG;
	Texture checkpointClear;
	Texture texZombie;
	Texture texPlayerBlood;
	public Texture bloodTex;
	
	Texture pause;
	Texture pause1;
	Texture gameOver;
	public Texture saveyourhostage;
	public Texture missioncompleted;
	public Texture blastpicture;
	public Texture levelClear;
	public Transform savehostagecube;
	public Transform missioncompletedcube;
	public Transform eneteringcube;
	public bool enteringboolean;
	public Texture enterinenemycamp;
	public Texture white;
	public Texture white1;
	public Transform secondcube;
	public bool secondboolean;
	public Texture secondcamp;
		
	public Transform thirdcube;
	public bool thirdboolean;
	public Texture thirdcamp;
	
	public Transform fourcube;
	public bool fourboolean;
	public Texture fourcamp;
	
	public Transform blastcube;
	public Transform particlescube;
	
	public float clockFGMaxWidth;
	/// <summary>
	/// Health-bar rectangle in pixels, all derived from screen height in Start.
	/// </summary>
	int btnHealthX;
	int btnHealthWidth;
	int btnHealthHeight;
	
	
	
	/// <summary>
	/// Health value used to size the bar. Start sets it to 1000, and OnGUI copies the player's
	/// health into it whenever that health is not exactly 1000.
	/// </summary>
	public static float currentHealth;
	float startTime;
	
	public GameObject cameraPos;
	public Vector3 cameraVec;
	
	int btnHealthY = 0;
	
	/// <summary>
	/// Weapon ids compared with SelWeapon; the starting SelWeapon of 2 selects the GUN.
	/// </summary>
	public int WEAPON_TT = 1;
	public int WEAPON_GUN = 2;
	public int WEAPON_RL = 3;
	public int weaponblast = 4;
	
	public int SelWeapon = 2;
	
	
	/// <summary>
	/// Fire button hit area, tested against mouse and touch positions, which are screen coordinates
	/// with the origin at the bottom left.
	/// </summary>
	Rect rectFire;
	
	public int zombieactive1;
	public int zombieactive2;
	public int zombieactive3;
	public int zombieactive4;
	public CharacterController character;
	public FirstPersonControl fpcScript;
	public object enemiesLeft;
	
	public Transform Player;
	public Transform Truck;
	public Transform Pointofheli;
	public GameObject Heli_2;
	public GameObject Heli_1;
	public bool isHeli_Destroy;
	public GameObject enemycampentercube;
	public bool blast1;
	public bool savehostage1;
	
	public AudioClip	Bomb;
	public GameObject Blast;
	public GameObject Truck1;
	public GameObject Truck2;
	public GameObject Truck3;
	public GameObject Blastaa;
	public GameObject Blastabb;
	public GameObject Blastabcc;
	public Transform BlastPos;
	public Transform TruckPos1;
	public Transform TruckPos2;
	public Transform TruckPos3;
	public Transform BlastPosa;
	public Transform BlastPosab;
	public Transform BlastPosabc;
	public bool PauseAdCondition =true;
	/// <summary>
	/// One-shot guards: the first pass through the game-over or level-clear branch writes the
	/// preference and clears the guard, so the key is written once per scene.
	/// </summary>
	public bool GameOverAdCondition = true;
	public bool LevelCompleteCondition = true;
	
	
	
	
	
	public virtual void Start () {		
		// timeScale is global and carries over from a frozen pause, death or level-clear screen,
		// so each scene starts it running again.
		Time.timeScale = 1;
		// Control_bool is static and would otherwise still be true after a level-clear reload,
		// keeping the controls disabled in the new scene.
		Control_bool = false;
		Level1Objectives=0;
		Level2Objectives=0;
		Level3Objectives=0;
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		
		RadarObject.SetActive (true);
		SwitchObject.SetActive (true);
		Time.timeScale=1;
		enteringboolean = false;
		secondboolean = false;
		thirdboolean = false;
		fourboolean = false;
		MIniTanksBulletCollision.isDrawBloodTexture =false ;
		// Example with SH 720: width (int)239.04 = 239, height (int)30.96 = 30, x (int)122.4 =
		// 122, y (int)46.8 = 46.
		btnHealthWidth = (int)(SH*0.332f);
		btnHealthHeight = (int)(SH*0.043f);
		btnHealthX = (int)(SH*0.17f);
		btnHealthY = (int)(SH*0.065f);
		
		alpha = 0;
		
		stage = 1;
		isSnipper = false;
		
		mapActive = 1;
		correctWallHit = false;
		
		print ("123");
		// Starts three self-rescheduling timers. Birds first fires after 1 s and then every 15 s,
		// crow every 20 s, wind every 9 s. Invoke uses scaled time, so they stall while timeScale
		// is 0.
		Invoke("ForBirdsAudio", 1);
		Invoke("ForCrowAudio", 20);
		Invoke("ForWindCrossingAudio", 9);
		
		// The y of SH - 0.9*SH = 0.1*SH measured from the bottom makes the area span 0.1 to 0.316
		// of SH from the bottom. In GUI space, which counts from the top, that is 0.684 to 0.9 of
		// SH, matching the fire texture drawn at 0.7*SH.
		rectFire = new Rect(SW-SH*0.237f, SH-SH*0.9f, SH*0.216f, SH*0.216f);
		
		SPlayerProperties.loadPlayerProperties();
		// loadResources must run before clockFG.width is read just below, or that read finds no
		// texture.
		loadResources();
		
		
		 tankHealth=0;
		 startTime=10f;
		clockFGMaxWidth = clockFG.width;
		
		 // Full health is 1000 here, and the health bar divides by 1000 to get its fraction.
		 currentHealth = 1000;
		
		btnHealthWidth = (int)(SH*0.332f);
		btnHealthHeight = (int)(SH*0.043f);
		btnHealthX = (int)(SH*0.17f);
		btnHealthY = (int)(SH*0.065f);
		
		// Font sizes scale with the screen. With SH 720 and SW 1280 they come out as 25, 39 and
		// 64.
		guiSkin.customStyles[0].fontSize = (int) (SH*0.035f);
		guiSkin.customStyles[1].fontSize = (int) (SH*0.055f);
		guiSkin.customStyles[2].fontSize = (int) (SW*0.05f);
		
		// Any stored value other than "False", including no value, is normalised to "True" with
		// full volume; the rest of the class compares against "True".
		if(PlayerPrefs.GetString("SoundOn")=="False") AudioListener.volume=0;
			else{ 
				PlayerPrefs.SetString("SoundOn", "True");
				AudioListener.volume=1;
			}

		
	}
	
	/// <summary>
	/// Loads HUD textures by path from Resources. A path with no asset leaves the field null, and
	/// the matching draw in OnGUI then has no texture.
	/// </summary>
	public virtual void loadResources() {
		texPause = (Texture) Resources.Load("pause 1",typeof(Texture));
		texFire = (Texture) Resources.Load("shoot", typeof(Texture));
		texReload = (Texture) Resources.Load("texReload", typeof(Texture));
		texSnipper = (Texture) Resources.Load("texSnipper", typeof(Texture));
		texRL = (Texture) Resources.Load("2", typeof(Texture));
		texSecGun = (Texture) Resources.Load("1", typeof(Texture));
		texDifGun = (Texture) Resources.Load("3", typeof(Texture));
		texStand = (Texture) Resources.Load("texStand", typeof(Texture));
		// texSnipper is loaded a second time here, and this asset is the one the scope button
		// shows.
		texSnipper = (Texture) Resources.Load("scope1", typeof(Texture));
		texSit = (Texture) Resources.Load("texSit", typeof(Texture));
		targetPointer = (Texture) Resources.Load("targetPointer", typeof(Texture));
		texDReload = (Texture) Resources.Load("texDReload", typeof(Texture));
		clockBG = (Texture) Resources.Load("hbx", typeof(Texture));
		clockFG = (Texture) Resources.Load("bar 1", typeof(Texture));
		texResume = (Texture) Resources.Load("texResume", typeof(Texture));
		texRestart = (Texture) Resources.Load("texRestart", typeof(Texture));
		texMenu = (Texture) Resources.Load("texMenu", typeof(Texture));
		texBG = (Texture) Resources.Load("bg", typeof(Texture));
		checkpointClear = (Texture) Resources.Load("texNextLevel", typeof(Texture));
		texZombie = (Texture) Resources.Load("texZombie", typeof(Texture));
		texPlayerBlood = (Texture) Resources.Load("texPlayerBlood", typeof(Texture));
		
		// pause and pause1 load the same asset; the pause dialog uses one and the game-over screen
		// the other.
		pause = (Texture) Resources.Load("bg",typeof(Texture));
		pause1 =(Texture) Resources.Load("bg", typeof(Texture));
		gameOver = (Texture) Resources.Load("levelfail",typeof(Texture));
		
		white = (Texture) Resources.Load ("pause",typeof(Texture));
		white1 = (Texture) Resources.Load ("blue",typeof(Texture));
	}

	public bool isPlayBirdsAudio, isPlayCrowAudio, isPlayWindCrossingAudio;
	bool zombieActive = false;

	public bool isbreathe;

	public virtual void Update () {
		// Once a level is clear, this disables the radar, movement script, joystick and touch pad
		// on every frame, so nothing else can turn them back on while the flag stays set.
		if (Control_bool){
			RadarObject.SetActive(false);
			fpcScript.enabled=false;
			JoystickBG.SetActive (false);
			JoystickGameObj.SetActive(false);
			touchPad.SetActive (false);
		}
		
		// Scene build indices 2 to 5 each have their own clear test; each test sets its own army
		// flag plus Control_bool, which OnGUI uses to pick the level-clear screen.
		if(Application.loadedLevel==2) {
			// Counts CapsuleColliders under enemystrength. GetComponentsInChildren skips inactive
			// objects by default, so the count drops as enemy objects are destroyed or
			// deactivated.
			if(enemystrength.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 && Level1Objectives >= 3){
				army = true;
				Control_bool = true;
				
			}
		}
		if(Application.loadedLevel==3) {
			// Equality test: this fires only while the counter is exactly 5.
			if(Level2Objectives==5){
				army1 = true;
				Control_bool = true;
			}
		}
		if(Application.loadedLevel==4) {
			if(enemystrength.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 && Level3Objectives >= 3 ){
				army2 = true;
				Control_bool = true;
				
				
			}
		}
		if(Application.loadedLevel==5) {
			// This scene counts BoxColliders rather than CapsuleColliders and has no objective
			// counter.
			if(enemystrength.GetComponentsInChildren(typeof(BoxCollider)).Length==0){
				army3 = true;
				Control_bool = true;
				
			}		
		}
		
		
		// Each banner flag is true within 20 units of its cube and is recomputed every frame, so
		// the banner disappears when the player walks away.
		float enterdistance = Vector3.Distance ( Player.transform.position, eneteringcube.transform.position );
		if (enterdistance >= 20){
			enteringboolean = false;
		}
		else{
			enteringboolean = true;
		}
		float seconddistance = Vector3.Distance ( Player.transform.position, secondcube.transform.position );
		if (seconddistance >= 20){
			secondboolean = false;
		}
		else{
			secondboolean = true;
		}
		float thirddistance = Vector3.Distance ( Player.transform.position, thirdcube.transform.position );
		if (thirddistance >= 20){
			thirdboolean = false;
		}
		else{
			thirdboolean = true;
		}
		float fourthdistance = Vector3.Distance ( Player.transform.position, fourcube.transform.position );
		if (fourthdistance >= 20){
			fourboolean = false;
		}
		else{
			fourboolean = true;
		}
		float partical = Vector3.Distance ( Player.transform.position, particlescube.transform.position );
		float pointheli = Vector3.Distance ( Player.transform.position, Pointofheli.transform.position );
		if (pointheli < 20){
			
			print("hello2theworld");
		}
		// Latches once health is below 500; no code in this class sets it back to false.
		if(PlayerProperties.playerHealth  <500){
			isbreathe = true;
		}
	}
		
		
	
	/// <summary>
	/// Unity calls OnGUI once per GUI event, often several times a frame, so the timeScale writes,
	/// preference writes and firing here can repeat within one frame.
	/// </summary>
	public virtual void OnGUI() {	
		guiSkin.customStyles[11].fontSize= Screen.width/35;
		
		if(Application.loadedLevel==2) {
			if(Objective_bool==true)
				GUI.Label (new Rect (Screen.width*0.4f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.2f), "Objectives: \n\n1.Destroy 3 Boats\n\n2.Kill All Enemies", guiSkin.customStyles[11]);
		}
		// This key check follows every level block, so any key press hides the objectives whatever
		// the scene.
		if (Input.anyKeyDown)
			Objective_bool = false;
		
		if(Application.loadedLevel==3)
		{	if(Objective_bool==true)
			GUI.Label (new Rect (Screen.width*0.38f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.2f), "Objectives:\n\n1.Destroy all helicopters", guiSkin.customStyles[11]);
		}
		if (Input.anyKeyDown)
			Objective_bool = false;
		
		if(Application.loadedLevel==4)
		{	if(Objective_bool==true)
			GUI.Label (new Rect (Screen.width*0.35f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.2f), "Objectives:\n\nDestrioy 3 Boats and all enimies", guiSkin.customStyles[11]);
		}
		if (Input.anyKeyDown)
			Objective_bool = false;
		
		if(Application.loadedLevel==5)
		{	if(Objective_bool==true)
			GUI.Label (new Rect (Screen.width*0.4f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.2f), "Objectives:\n\n1 1:Distroy 5 Boots of enimies\n\n 2: one jet \n\n3: clear the incoming contacts", guiSkin.customStyles[11]);
		}
		if (Input.anyKeyDown)
			Objective_bool = false;		

		// Level-clear screen for scene 2. It sets timeScale to 0 on every pass; only a button
		// press restores it.
		if (army==true && Control_bool ==true){
			print ("Yessssss");
			GUI.DrawTexture (new Rect(Screen.width*0.3f, Screen.height*0.16f, Screen.width*0.4f, Screen.height*0.8f), levelClear);
			if(LevelCompleteCondition){
				PlayerPrefs.SetInt ("LevelClear", 1);
				LevelCompleteCondition = false;
			}
			Time.timeScale=0;
			
			// The buttons have empty text and are drawn entirely by their custom style. Style 1
			// loads the next scene index, style 2 loads scene 0, and style 0 reloads the current
			// scene.
			if (GUI.Button(new Rect(SW*0.39f, SH*0.68f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[1]))
			{
				Application.LoadLevel(1);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.45f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[2]))
			{
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.57f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[0]))
			{
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			}
		}
		// Scene 3's screen, whose next button loads index 2.
		if (army1==true && Control_bool ==true){
			print ("Yessssss");
			GUI.DrawTexture (new Rect(Screen.width*0.3f, Screen.height*0.16f, Screen.width*0.4f, Screen.height*0.8f), levelClear);
			if(LevelCompleteCondition){
				PlayerPrefs.SetInt ("LevelClear", 1);
				LevelCompleteCondition = false;
			}
			Time.timeScale=0;
			
			if (GUI.Button(new Rect(SW*0.39f, SH*0.62f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[1]))
			{
				Application.LoadLevel(2);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.49f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[2]))
			{
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.76f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[0]))
			{
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			}
		}
		if (army2==true && Control_bool ==true){
			GUI.DrawTexture (new Rect(Screen.width*0.3f, Screen.height*0.16f, Screen.width*0.4f, Screen.height*0.8f), levelClear);
			if(LevelCompleteCondition){
				PlayerPrefs.SetInt ("LevelClear", 1);
				LevelCompleteCondition = false;
			}
			Time.timeScale=0;
			
			if (GUI.Button(new Rect(SW*0.39f, SH*0.62f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[1]))
			{
				Application.LoadLevel(3);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.49f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[2]))
			{
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.76f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[0]))
			{
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			}
		}
		// Scene 5's screen writes no LevelClear preference, and its next button loads index 3.
		if (army3==true && Control_bool){
			GUI.DrawTexture (new Rect(Screen.width*0.3f, Screen.height*0.16f, Screen.width*0.4f, Screen.height*0.8f), levelClear);
						
			Time.timeScale=0;
			
			if (GUI.Button(new Rect(SW*0.39f, SH*0.62f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[1]))
			{
				Application.LoadLevel(3);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.49f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[2]))
			{
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			if (GUI.Button(new Rect(SW*0.39f, SH*0.76f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[0]))
			{
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			}
		}
		// The skin is assigned only after the level-clear screens, which pass their styles
		// explicitly.
		GUI.skin = guiSkin;
		
		
		// All four banners share one rectangle, so when two cubes are in range the later one is
		// drawn over the earlier.
		if (enteringboolean==true)
			GUI.DrawTexture (new Rect (SH*0.425f, SH*0.25f, SH*0.75f, SH*0.03f ), enterinenemycamp);
		if (secondboolean==true)
			GUI.DrawTexture (new Rect (SH*0.425f, SH*0.25f, SH*0.75f, SH*0.03f ), secondcamp);
		if (thirdboolean==true)
			GUI.DrawTexture (new Rect (SH*0.425f, SH*0.25f, SH*0.75f, SH*0.03f ), thirdcamp);
		if (fourboolean==true)
			GUI.DrawTexture (new Rect (SH*0.425f, SH*0.25f, SH*0.75f, SH*0.03f ), fourcamp);
		if (blast1==true)
			GUI.DrawTexture (new Rect (SH*0.525f, SH*0.15f, SH*0.65f, SH*0.2f ), blastpicture);
		if (savehostage1==true)
			GUI.DrawTexture (new Rect (SH*0.525f, SH*0.15f, SH*0.65f, SH*0.2f ), saveyourhostage);
		
		// Full-screen blood overlay, drawn while the static flag on MIniTanksBulletCollision stays
		// true; Start clears it.
		if (MIniTanksBulletCollision.isDrawBloodTexture ==true) {
			print ("isDrawBloodTexture");
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bloodTex);			
		}
		
		// Example with SW 1280: 32, 128, 25 (integer division of 25.6) and 32.
		GUI.skin.customStyles[2].fontSize= Screen.width/40;
		GUI.skin.customStyles[3].fontSize= Screen.width/10;
		GUI.skin.customStyles[4].fontSize= Screen.width/50;
		GUI.skin.customStyles[5].fontSize= Screen.width/40;
		
		// Crosshair shown only while alive, unscoped and unpaused.
		if (PlayerProperties.playerHealth > 0 && !isSnipper && !isPause)
			GUI.DrawTexture(new Rect(SW/2 - targetPointer.width/3.7f, SH/2 - targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2 ), targetPointer);
		
		
		// Death screen. It disables every control, writes the GameOver preference once and freezes
		// time.
		if (PlayerProperties.playerHealth <= 0)
		{	
			fpcScript.enabled=false;
			JoystickBG.SetActive (false);
			JoystickGameObj.SetActive(false);
			touchPad.SetActive (false);
			maxdie = true;
			if(GameOverAdCondition){
				PlayerPrefs.SetInt ("GameOver", 1);
				GameOverAdCondition = false;
			}
			if (isDeathAds == true){
				isDeathAds = false;
			}
			
			// Draw order matters: the left strip, then the full-screen backdrop over it, then the
			// game-over panel on top.
			GUI.DrawTexture(new Rect(SW*0.001f, SH*0.001f, SW*0.39f, SH*1f), texBG);
			GUI.DrawTexture(new Rect(0, 0, SW, SH), pause1);
			GUI.DrawTexture (new Rect(Screen.width*0.3f, Screen.height*0.16f, Screen.width*0.4f, Screen.height*0.8f), gameOver);
			
			if (GUI.Button(new Rect(SW*0.39f, SH*0.52f, SW*0.2f, SH*0.08f), string.Empty,guiSkin.customStyles[9]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True") audio.PlayOneShot(buttonClick, 2);
				StartCoroutine(Load());
				isPause = false;
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
				
			}
			
			if (GUI.Button(new Rect(SW*0.39f, SH*0.66f, SW*0.2f, SH*0.08f), string.Empty,guiSkin.customStyles[2]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True") audio.PlayOneShot(buttonClick, 2);
				StartCoroutine(Load());
				Application.LoadLevel(1);
				Time.timeScale = 1;
			}
			RadarObject.SetActive (false);
			SwitchObject.SetActive (false);
			
			// This runs even after a button has just called LoadLevel and set timeScale to 1, so
			// time is frozen again. The new scene's Start is what sets it running.
			Time.timeScale = 0;
			
		}
		
		if(!isPause && Control_bool ==false && PlayerProperties.playerHealth > 0){
			float healthWidth;
			// Exactly 1000 keeps the last currentHealth; any other value updates it. The bar width
			// is fraction × btnHealthWidth / 1.23: with SH 720 and health 500, 0.5 × 239 / 1.23 ≈
			// 97 px.
			if(PlayerProperties.playerHealth == 1000){
				healthWidth = (currentHealth/1000) * btnHealthWidth/1.23f;
				
			}else{
				currentHealth = PlayerProperties.playerHealth;
				healthWidth = (currentHealth/1000) * btnHealthWidth/1.23f;
			}
			
			
			
			GUI.DrawTexture(new Rect( btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
			// The fill rectangle starts at 1.55 × btnHealthY and its height is -0.8 ×
			// btnHealthHeight; with SH 720 that is 30 - 54 = -24.
			GUI.DrawTexture(new Rect( SH*0.19f,btnHealthY+btnHealthY*0.55f,healthWidth, btnHealthHeight-btnHealthHeight*1.8f), clockFG);
			
			
		}
		
		if(SniperEnemyAI.enemiesStop){
			JoystickBG.SetActive (false);
			JoystickGameObj.SetActive (false);
		}
		
		// The gameplay HUD, and so firing, runs only with no pause, no death, no level clear and
		// enemies not stopped.
		if(!isPause && PlayerProperties.playerHealth > 0 && SniperEnemyAI.enemiesStop==false && army==false && Control_bool ==false){
			DrawGamePlayGUI();
		}
		if(isPause && PlayerProperties.playerHealth > 0)DrawPauseDialog();
	}
	
	/// <summary>
	/// Pause screen, drawn every OnGUI pass while isPause is set. It disables controls each pass,
	/// which DrawGamePlayGUI turns back on after resume.
	/// </summary>
	public virtual void DrawPauseDialog(){
		fpcScript.enabled=false;
		JoystickBG.SetActive (false);
		SwitchObject.SetActive (false);
		JoystickGameObj.SetActive (false);
		touchPad.SetActive (false);
		
		// Slider sizes follow the health-bar dimensions.
		guiSkin.horizontalSlider.fixedWidth = 	btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight = 	btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth =btnHealthWidth*0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight = 	btnHealthHeight;
		
		GUI.DrawTexture(new Rect(0, 0, SW, SH), texBG);
		
		// This overrides the style 0 font size set in Start, and the change stays for the rest of
		// the scene.
		guiSkin.customStyles[0].fontSize = Screen.width/10;
		GUI.DrawTexture(new Rect(0, 0, SW, SH), pause);
		GUI.DrawTexture (new Rect(Screen.width*0.3f, Screen.height*0.16f, Screen.width*0.4f, Screen.height*0.8f), white);
		
		
		
		// Resume sets timeScale back to 1, and the volume too unless sound is off; the pause button
		// had set both to 0.
		if (GUI.Button(new Rect(SW*0.39f, SH*0.45f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[8]))
		{
			
			if(PlayerPrefs.GetString("SoundOn")=="True"){
				AudioListener.volume = 1;
				audio.PlayOneShot(buttonClick, 2);
			}
			
			Time.timeScale = 1;
			isPause = false;
			RadarObject.SetActive (true);
			SwitchObject.SetActive (true);
		}
		
		// Restart sets full volume whatever the sound setting, then reloads the current scene.
		if (GUI.Button(new Rect(SW*0.39f, SH*0.56f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[9]))
		{
			
			AudioListener.volume = 1;
			if(PlayerPrefs.GetString("SoundOn")=="True") audio.PlayOneShot(buttonClick, 2);
			StartCoroutine(Load());
			isPause = false;
			SwitchObject.SetActive (true);
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale = 1;
		}
		
		// The menu button always plays the click, but restores volume only when sound is on, then
		// loads scene 1.
		if (GUI.Button(new Rect(SW*0.39f, SH*0.67f, SW*0.2f, SH*0.07f), string.Empty,guiSkin.customStyles[10]))
		{
			audio.PlayOneShot(buttonClick, 2);
			if(PlayerPrefs.GetString("SoundOn")=="True")
			AudioListener.volume = 1;
			StartCoroutine(Load());
			isPause = false;
			Application.LoadLevel(1);
			Time.timeScale = 1;
			
		}
		
	}
	
	/// <summary>
	/// Gameplay HUD: scope, weapon buttons, ammo labels, fire input and pause button. Firing is
	/// driven from here, so it happens once per GUI event that finds fire pressed.
	/// </summary>
	public virtual void DrawGamePlayGUI() {
		if (isSnipper == true ) {
			
			if(SelWeapon == WEAPON_TT){
				
				// While scoped, the TT and GUN narrow the field of view to 10 and show the scope
				// overlay; the RL keeps the crosshair, and leaving the scope restores 40.
				camera.fieldOfView = 10;
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), snipper, ScaleMode.StretchToFill );
			} else if(SelWeapon == WEAPON_GUN){
				camera.fieldOfView = 10;
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), snipper, ScaleMode.StretchToFill );
			} else if(SelWeapon == WEAPON_RL)
				GUI.DrawTexture(new Rect(SW/2 - targetPointer.width/3.7f, SH/2 - targetPointer.height/3.4f, targetPointer.width/2, targetPointer.height/2 ), targetPointer);
		} else{
			camera.fieldOfView = 40;	
		}
		// The scope toggles only after the GUN reload time has passed.
		if (GUI.Button(new Rect(SW - SH*.16f, SH*0.58f, SH*0.115f, SH*0.115f ), texSnipper, guiSkin.customStyles[5]))
		{
		if (Time.time>timeReload)
			isSnipper= !isSnipper;
		}
		
		// Turns the controls back on every pass, undoing what the pause and death screens turned
		// off.
		fpcScript.enabled=true;
		JoystickBG.SetActive(true);
		JoystickGameObj.SetActive(true);
		touchPad.SetActive (true);
		
		GUI.DrawTexture(new Rect(SW*0.001f, SH*0.26f, SW*0.1f, SH*0.45f), background);
		
		// Choosing the TT also leaves scope mode; the other two keep it.
		if (GUI.Button(new Rect(SH*0.01f, SH*0.28f, SH*0.23f, SH*0.116f), texDifGun, guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_TT;
			isSnipper = false;
			changeWeapon();
		}
		
		if (GUI.Button(new Rect(SH*0.01f, SH*0.575f, SH*0.23f, SH*0.116f), texSecGun, guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_GUN;
			changeWeapon();
		}
		
		if (GUI.Button(new Rect(SH*0.01f, SH*0.43f, SH*0.23f, SH*0.116f), texRL, guiSkin.customStyles[5]))
		{
			SelWeapon = WEAPON_RL;
			changeWeapon();
		}
		
		GUI.Label (new Rect(SH*0.14f, SH*0.35f, SH*0.25f, SH*0.25f), DplayerGunBurst + " / ∞", guiSkin.customStyles[4]);
		GUI.Label (new Rect(SH*0.13f, SH*0.50f, SH*0.25f, SH*0.25f), counterRL + " / 20", guiSkin.customStyles[4]);
		GUI.Label (new Rect(SH*0.10f, SH*0.65f, SH*0.25f, SH*0.25f), playerGunBurst +" /"+ countReload, guiSkin.customStyles[4]);
		
		// The platform check guards only the if/else that follows, so this mouse and keyboard path
		// runs only in the Windows editor.
		if(Application.platform == RuntimePlatform.WindowsEditor)
		if(rectFire.Contains(Input.mousePosition) && Input.GetMouseButton(0) || Input.GetKey (KeyCode.Z)){
			istexFire = false;
			
			// The TT needs rounds left and its fire animation not playing. The animation check,
			// with Play called inside CameraJerk, is what stops repeated GUI passes from firing
			// again at once.
			if(SelWeapon == WEAPON_TT && DtimeReload >=0 && DplayerGunBurst >0 && !SPlayerProperties.GunTT.animation.isPlaying){
				// Only the second assignment takes effect. Moving the player to Ignore Raycast
				// keeps checkHit's ray from stopping on the player, and only CameraJerk's TT
				// branch sets the layer back to Default.
				gameObject.layer = 1;

				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");					

				StartCoroutine(CameraJerk());
			}
			
			if(SelWeapon == WEAPON_GUN && Time.time>timeReload && countReload >=0 && playerGunBurst >0 && !SPlayerProperties.GunMachine.animation.isPlaying){
				
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");					
				
				StartCoroutine(CameraJerk());
			}
			
			// The else binds to the inner if. With no rockets left it clicks empty; otherwise it
			// fires when the whole-second DFireTime has passed.
			if(SelWeapon == WEAPON_RL)
			if(counterRL <=0 && Time.time > DFireTime){
				// Example: at Time.time 5.4, DFireTime becomes 6, so the next shot or click waits
				// until after 6.0 s, 0.6 s later.
				DFireTime = (int)(Time.time + 1);
				if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
			}else if(Time.time > DFireTime){
				DFireTime = (int)(Time.time + 1);
				StartCoroutine(CameraJerk());
			}
			
			// istexFire was cleared just above, so this takes the first branch and draws the
			// pressed button, 20 px larger and shifted 5 px.
			if (istexFire == false){
				
				istexFire = true;
			
				GUI.DrawTexture(new Rect(SW-SH*.237f-5, SH*0.7f-5, SH*0.236f, SH*0.236f), texFire);
				
			}else{
				
				GUI.DrawTexture(new Rect(SW-SH*.237f, SH*0.7f, SH*0.216f, SH*0.216f), texFire);
				
			}
		}else{
			
			istexFire = true;
		}
		
					
		
		
		// Each touch inside the fire area is handled separately, so two fingers on the button try
		// to fire twice in one pass; the same ammo, animation and DFireTime checks apply.
		for(int i = 0; i<Input.touchCount; i++){
		if(rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount >0){
			
			istexFire = false;
			
			if(SelWeapon == WEAPON_TT && DtimeReload >=0 && DplayerGunBurst >0 && !SPlayerProperties.GunTT.animation.isPlaying){
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");					
				StartCoroutine(CameraJerk());
			}
			
			if(SelWeapon == WEAPON_GUN && Time.time>timeReload && countReload >=0 && playerGunBurst >0 && !SPlayerProperties.GunMachine.animation.isPlaying){
				gameObject.layer = 1;
				gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");					
				StartCoroutine(CameraJerk());
			}
			
			if(SelWeapon == WEAPON_RL)
			if(counterRL <=0 && Time.time > DFireTime){
				DFireTime = (int)(Time.time + 1);
				if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(EmptyBurstSound, transform.position);
			}else if(Time.time > DFireTime){
				DFireTime = (int)(Time.time + 1);
				StartCoroutine(CameraJerk());
			}
				
			if (istexFire == false){
					
					istexFire = true;
					
					GUI.DrawTexture(new Rect(SW-SH*.237f-5, SH*0.7f-5, SH*0.236f, SH*0.236f), texFire);
		
				}else{
					
					GUI.DrawTexture(new Rect(SW-SH*.237f, SH*0.7f, SH*0.216f, SH*0.216f), texFire);
					
				}
			}
			else{
				
				istexFire = true;

			}
			
		}
		
		
		// Both input paths set istexFire back to true before this point, so this normally draws
		// the button at its resting size.
		if (istexFire == false){
			
			print ("Istexfire");
			
			istexFire = true;
			
			GUI.DrawTexture(new Rect(SW-SH*.237f-5, SH*0.7f-5, SH*0.236f, SH*0.236f), texFire);



		}
		else{
		
		GUI.DrawTexture(new Rect(SW-SH*.237f, SH*0.7f, SH*0.216f, SH*0.216f), texFire);
		
		}
		
		
		// Pausing freezes time, mutes all audio and writes the Pause preference; DrawPauseDialog
		// takes over on the next pass.
		if (PlayerProperties.playerHealth > 0)
		if (GUI.Button(new Rect(SW*0.02f, SH*0.04f, SH*0.2f, SH*0.2f ), texPause, guiSkin.customStyles[5]))
		{
			
			Time.timeScale = 0;
			RadarObject.SetActive (false);
			if(PlayerPrefs.GetString("SoundOn")=="True") audio.PlayOneShot(buttonClick, 2);
			
			isPause = true;
			AudioListener.volume = 0;
			
			
			// The flag is set and then tested at once, so the preference is written on every
			// pause.
			isAdsPause = true;
			if(isAdsPause == true){
				PlayerPrefs.SetInt("Pause", 1);
				isAdsPause= false;
			}
		}
	}
	
	/// <summary>
	/// Fires one shot of the selected weapon. The GUN and TT branches never yield, so they finish
	/// inside StartCoroutine; only the RL reload waits.
	/// </summary>
	public virtual IEnumerator CameraJerk() {
		if (SelWeapon == WEAPON_GUN) {
			SPlayerProperties.GunMachine.animation.Play("Fire");
			if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(FireSound, transform.position);
			
			if (playerGunBurst > 0){
				playerGunBurst--;
				checkHit();
			}
			// Auto-reload when the clip empties. Example: firing the last round leaves 0, so the
			// reserve goes from 240 to 210 and the clip to 30.
			if(Time.time>timeReload && playerGunBurst <=0 && countReload >0) ReloadWeapon();
			
		} else if (SelWeapon == WEAPON_TT) {
			// Half a second is added before the cast, so at 3.2 s DFireTime becomes 3.
			DFireTime = (int)(Time.time + 0.5f);
			if (DplayerGunBurst > 0){
				
				SPlayerProperties.GunTT.animation.Play("TTFire");
				AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
				checkHit();
				DplayerGunBurst--;
				if (DplayerGunBurst <= 0) ReloadWeapon();
			}
			// Brings the player back from Ignore Raycast after the shot's raycast.
			gameObject.layer = 2;
			gameObject.layer = LayerMask.NameToLayer("Default");
		} else if (SelWeapon == WEAPON_RL) {
			// The rocket flies as a physics copy of rlRocket at its current pose. The force (-75,
			// 75, 5000) is in the player's local axes, mostly forward.
			rocket.rigidbody.isKinematic = false;
			counterRL--;
			prefebRLPartical.gameObject.SetActive(true);
			prefebRL = (GameObject)Instantiate(rlRocket, rlRocket.transform.position, rlRocket.transform.rotation);
			prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3 (-75,75,5000)));
			if (rlGunBurst > 0){
				// checkHit dispatches on tags only for the TT and GUN, so for the RL it only
				// refreshes hit.
				checkHit();
				print("true");
				rlGunBurst--;
			}
			// With a one-round clip, every shot lands here: the model is hidden, the clip is
			// refilled and the particle effect turned off, then after 1 s of scaled time the model
			// is shown again.
			if (rlGunBurst <= 0){
				rlRocket.gameObject.SetActive(false);
				ReloadWeapon();
				rocket.rigidbody.isKinematic = true;
				yield return new WaitForSeconds(1);
				rlRocket.gameObject.SetActive(true);
			}
			// When the last rocket is gone the model is hidden; this runs after the 1 s wait, so
			// it hides the model again right after it reappears.
			if(counterRL == 0)
				rlRocket.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Hides all three weapons, then shows the selected one. The TT and GUN are shown, and their
	/// choice saved to SelectedGun, only after the GUN reload time, so switching mid-reload leaves
	/// no gun visible.
	/// </summary>
	public virtual void changeWeapon() {
		SPlayerProperties.GunTT.SetActive(false);
		SPlayerProperties.GunMachine.SetActive(false);
		SPlayerProperties.RL.SetActive(false);
		isRL = false;
		if (SelWeapon == WEAPON_RL) {
			isRL = true;
			SPlayerProperties.RL.SetActive(true);
		}
		if (SelWeapon == WEAPON_TT && Time.time>timeReload) {
			PlayerPrefs.SetInt("SelectedGun", 1);
			PlayerPrefs.Save();
			SPlayerProperties.GunTT.SetActive(true);
		}
		if (SelWeapon == WEAPON_GUN && Time.time>timeReload) {
			PlayerPrefs.SetInt("SelectedGun", 2);
			PlayerPrefs.Save();
			SPlayerProperties.GunMachine.SetActive(true);
		}
	}
	
	/// <summary>
	/// Refills the selected weapon's clip. Only the GUN draws from a reserve and sets a reload
	/// time; the TT refills to 8 at no cost, matching its "∞" label.
	/// </summary>
	public virtual void ReloadWeapon() {
		if (SelWeapon == WEAPON_GUN) {
			if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
			SPlayerProperties.GunMachine.animation.Play("Reload");
			timeReload = (int)(Time.time + 4);
			isReloadSec = true;
			// A whole 30 is taken whatever remains. 240 gives eight reloads down to exactly 0, but
			// a reserve that is not a multiple of 30 goes negative, which blocks GUN fire.
			countReload = countReload - 30;
			
			playerGunBurst = 30;
		}
		if (SelWeapon == WEAPON_TT) {
			SPlayerProperties.GunTT.animation.Play("TTReload");
			DplayerGunBurst = 8;
		}
		if (SelWeapon == WEAPON_RL){
			prefebRLPartical.gameObject.SetActive(false);
			rlGunBurst = 1;
			
		}
	}
	
	/// <summary>
	/// Uses the latest hit: spawns the helicopter explosion at the impact point, removes it after 2
	/// s, deactivates the struck object, sets isHeli_Destroy and plays the bomb sound when sound is
	/// on.
	/// </summary>
	public virtual void heli11Hit() {
		explosion = (GameObject) Instantiate(HeliExplosion, hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		isHeli_Destroy = true;
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	/// <summary>
	/// Same as heli11Hit but without setting isHeli_Destroy.
	/// </summary>
	public virtual void heli2Hit() {
		explosion = (GameObject) Instantiate(HeliExplosion, hit.point, transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void Heli_2Active () {
	}
	
	/// <summary>
	/// Swaps the factory for its destroyed model and turns on the large fire.
	/// </summary>
	public virtual void factoryhit() {
		explosion = (GameObject) Instantiate (factoryExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		Destroy_Factory.SetActive (true);
		Factory.SetActive (false);
		largefireins.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	/// <summary>
	/// The car, truck and F16 handlers all follow one pattern: explosion at hit.point for 2 s,
	/// struck object deactivated, the matching destroyed model shown, and the bomb sound played.
	/// </summary>
	public virtual void carhit() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_mrap_cougar4x4_veh.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True" ) AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void car1hit() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_mrap_cougar4x4_veh1.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void truckhit() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point, transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_3ds_file.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void truck1hit() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_3ds_file1.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void HitF16A() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_f16a.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void HitF16B() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_f16b.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void HitF16C() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_f16c.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	public virtual void HitF16D() {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		hit.collider.gameObject.SetActive (false);
		destroyed_f16d.SetActive (true);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	/// <summary>
	/// Explosion and sound only; the struck object stays active.
	/// </summary>
	public virtual void Untaggedhit () {
		explosion = (GameObject) Instantiate (carExplosion,hit.point,transform.rotation);
		Destroy (explosion, 2);
		if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
	}
	
	
	
	/// <summary>
	/// Hitscan for the TT and GUN. It casts through the centre of Camera.main's view and dispatches
	/// on the struck collider's tag; unknown tags, or no hit, do nothing.
	/// </summary>
	public virtual void checkHit() {
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
		// A raycast with no distance or layer mask reaches any distance but skips the Ignore
		// Raycast layer, which is why the player is moved there before firing.
		if (Physics.Raycast(ray, out hit)) {
			if (SelWeapon == WEAPON_TT || SelWeapon == WEAPON_GUN) {
				Debug.DrawLine(transform.position, hit.point, Color.red);
				print (hit.collider.tag);
				switch(hit.collider.tag){
				case "StaticEnemyRifle":
					HitStaticEnemyRifle();
					break;
				case "StaticEnemyGun":
					HitStaticEnemyGun();
					break;
				// Patrol enemies share the rifle enemy's damage and death handling.
				case "PatrolEnemy":
					HitStaticEnemyRifle();
					break;
				case "SniperLyingEnemy":
					HitSniperLyingEnemy();
					break;
				case "SniperEnemy":
					HitSniperEnemy();
					break;
				case "ParachuteEnemy":
					HitParachuteEnemy();
					break;
					
				case "Metal":
					GameObject metalprefab = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
					Destroy(metalprefab, 1);
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
					break;
					
				// Plays the metal sound twice: once on this object's AudioSource and once at the
				// player's position.
				case "TankBody":
					GameObject tankbodyprefab = (GameObject)Instantiate(metalEffect, hit.point, transform.rotation);
					Destroy(tankbodyprefab, 1);
					audio.PlayOneShot(metalSound, 2);
					AudioSource.PlayClipAtPoint(metalSound, transform.position);
					break;
					
				case "Concrete":
					GameObject concreteprefab = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
					Destroy(concreteprefab, 0.7f);
					audio.PlayOneShot(concreteSound, 2);
					AudioSource.PlayClipAtPoint(concreteSound, transform.position);
					break;
				case "Building":
					GameObject buildingprefab = (GameObject)Instantiate(concreteEffect, hit.point, transform.rotation);
					Destroy(buildingprefab, 0.7f);
					audio.PlayOneShot(concreteSound, 2);
					AudioSource.PlayClipAtPoint(concreteSound, transform.position);
					break;
					
				case "Dirt":
					GameObject dirtprefab = (GameObject)Instantiate(dirtEffect, hit.point, transform.rotation);
					Destroy(dirtprefab, 1);
					audio.PlayOneShot(dirtSound, 2);
					AudioSource.PlayClipAtPoint(dirtSound, transform.position);
					break;
					
				// Sets health to 999.9999 rather than 1000, so the health bar's not-1000 branch
				// copies the new value into currentHealth.
				case "Health":
					PlayerProperties.playerHealth = 999.9999f;
					hit.collider.gameObject.SetActive(false);
					break;
				// Routes to the handler that destroys the object at once.
				case "Rocket1":
					HitStaticEnemyRifleee();
					break;
				}
			}
		}
	}
	
	public virtual void CheckpointClear() {
	}
	/// <summary>
	/// Takes 2 from enemyPower, so at the default of 2 one hit kills; it tests &lt;= 0 where the
	/// other handlers test == 0.
	/// </summary>
	public virtual void HitSniperEnemy_RL(){
	
		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower=enemyPower-2;
		if(enemyPower <= 0)
		{
			hit.collider.enabled=false;
			audio.PlayOneShot(enemyDie1, 2);
			
			explosion = (GameObject) Instantiate(carExplosion,hit.point,transform.rotation);
			Destroy(explosion, 2);
			if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
			PlayAudioClip(enemyDie2,hit.point,1.0f,15.0f);
			// Destroy takes effect at the end of the frame, so the next line can still read the
			// object's rotation to orient the ragdoll.
			Destroy(hit.collider.gameObject);
			GameObject cutregd = (GameObject)Instantiate(enemyRegdollPrefab,hit.point,hit.collider.gameObject.transform.rotation);
			Destroy(cutregd,5);
			enemyPower=2;
		}
	}
	
	/// <summary>
	/// One-hit kill with an explosion, then one of two death animations picked at random before the
	/// enemy is destroyed.
	/// </summary>
	public virtual void HitStaticEnemyRifle_RL() {
		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower=enemyPower-2;
		if(enemyPower <= 0)
		{
			hit.collider.enabled=false;
			explosion = (GameObject) Instantiate(carExplosion,hit.point,transform.rotation);
			Destroy(explosion, 2);
			if(PlayerPrefs.GetString("SoundOn")=="True") AudioSource.PlayClipAtPoint(Bomb, transform.position);
			// The integer Range excludes its upper bound, so r is 0 or 1 with equal odds.
			int r = UnityEngine.Random.Range(0, 2);
			if(r == 1){
				PlayAudioClip(enemyDie1,hit.point,1.0f,15.0f);
				
				// A higher animation layer makes the death clip override the enemy's other clips;
				// FreezeAll stops physics from moving the body while it plays.
				hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
				hit.collider.animation["Daying_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("Daying_on_back");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 2.3f);
			}else{
				PlayAudioClip(enemyDie2,hit.point,1.0f,25.0f);
				
				hit.collider.gameObject.animation["Daying_on_belt"].layer = 4;
				hit.collider.animation["Daying_on_belt"].speed = 0.4f;
				hit.collider.gameObject.animation.Play("Daying_on_belt");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 3.55f);
			}
			enemyPower=2;
		}
		
	}
	
	/// <summary>
	/// Two hits, counted on the shared enemyPower, kill. The collider is disabled at once so
	/// further shots pass, then a random death animation plays before a delayed destroy.
	/// </summary>
	public virtual void HitStaticEnemyRifle() {
		
		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower--;
		if(enemyPower == 0)
		{
			hit.collider.enabled=false;
			int r = UnityEngine.Random.Range(0, 2);
			if(r == 1){
				PlayAudioClip(enemyDie1,hit.point,1.0f,15.0f);
				
				hit.collider.gameObject.animation["Die_knocked_forward"].layer = 3;
				hit.collider.animation["Die_knocked_forward"].speed = 0.4f;
				hit.collider.gameObject.animation.Play("Die_knocked_forward");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 1.3f);
			}else{
				PlayAudioClip(enemyDie2,hit.point,1.0f,25.0f);
				
				hit.collider.gameObject.animation["Die_knocked_backward"].layer = 4;
				hit.collider.animation["Die_knocked_backward"].speed = 0.4f;
				hit.collider.gameObject.animation.Play("Die_knocked_backward");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 1.3f);
			}
			
			enemyPower=2;
		}
		
	}
	
	/// <summary>
	/// Destroys the object at the end of this frame, right after starting its death animation.
	/// </summary>
	public virtual void HitStaticEnemyRifleee() {
		
		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower--;
		if(enemyPower == 0)
		{
			hit.collider.enabled=false;
			audio.PlayOneShot(enemyDie1, 2);
			
			PlayAudioClip(enemyDie2,hit.point,1.0f,15.0f);
			Destroy(hit.collider.gameObject);
			hit.collider.gameObject.animation["MRG_Daying_on_belt"].layer = 3;
			hit.collider.animation["MRG_Daying_on_belt"].speed = 0.5f;
			hit.collider.gameObject.animation.Play("MRG_Daying_on_belt");
			enemyPower=2;
		}
	}
	
	/// <summary>
	/// Same two-hit flow with the machine-gunner's death clips and longer destroy delays.
	/// </summary>
	public virtual void HitStaticEnemyGun() {

		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower--;
		if(enemyPower == 0)
		{
			hit.collider.enabled=false;
			audio.PlayOneShot(enemyDie1, 2);
			int r = UnityEngine.Random.Range(0, 2);
			if(r == 1){
				PlayAudioClip(enemyDie1,hit.point,1.0f,15.0f);
				
				hit.collider.gameObject.animation["MG_Die_on_back"].layer = 3;
				hit.collider.animation["MG_Die_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("MG_Die_on_back");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 2.3f);
			}else{
				PlayAudioClip(enemyDie2,hit.point,1.0f,25.0f);
				
				hit.collider.gameObject.animation["MG_Die_on_belt"].layer = 4;
				hit.collider.animation["MG_Die_on_belt"].speed = 0.8f;
				hit.collider.gameObject.animation.Play("MG_Die_on_belt");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 3.55f);
			}
			enemyPower=2;
		}
	}
	
	/// <summary>
	/// Single death clip at 0.2 speed, destroyed after 2 s.
	/// </summary>
	public virtual void HitSniperLyingEnemy() {
		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower--;
		if(enemyPower == 0)
		{
			hit.collider.enabled=false;
			audio.PlayOneShot(enemyDie1, 2);
			PlayAudioClip(enemyDie1,hit.point,1.0f,15.0f);
			
			hit.collider.gameObject.animation["Daying_lying"].layer = 3;
			hit.collider.animation["Daying_lying"].speed = 0.2f;
			hit.collider.gameObject.animation.Play("Daying_lying");
			
			hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			Destroy(hit.collider.gameObject, 2);
			enemyPower=2;
		}
	}
	
	/// <summary>
	/// On the kill, the enemy is removed at the end of the frame and replaced by a ragdoll that
	/// lasts 5 s.
	/// </summary>
	public virtual void HitSniperEnemy() {
		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower--;
		if(enemyPower == 0)
		{
			hit.collider.enabled=false;
			audio.PlayOneShot(enemyDie1, 2);
			PlayAudioClip(enemyDie2,hit.point,1.0f,15.0f);
			Destroy(hit.collider.gameObject);
			GameObject cutregd = (GameObject)Instantiate(enemyRegdollPrefab,hit.point,hit.collider.gameObject.transform.rotation);
			Destroy(cutregd,5);
			enemyPower=2;
		}
	}
	
	/// <summary>
	/// Same two-hit flow with back or squat death clips.
	/// </summary>
	public virtual void HitParachuteEnemy() {

		GameObject bp = (GameObject)Instantiate(bloodEffect, hit.point, transform.rotation);
		Destroy(bp, 0.5f);
		enemyPower--;
		if(enemyPower == 0)
		{
			hit.collider.enabled=false;
			
			audio.PlayOneShot(enemyDie1, 2);
			int r = UnityEngine.Random.Range(0, 2);
			if(r == 1){
				PlayAudioClip(enemyDie1,hit.point,1.0f,15.0f);
				
				hit.collider.gameObject.animation["Daying_on_back"].layer = 3;
				hit.collider.animation["Daying_on_back"].speed = 0.5f;
				hit.collider.gameObject.animation.Play("Daying_on_back");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 2.5f);
			}else{
				PlayAudioClip(enemyDie2,hit.point,1.0f,25.0f);
				
				hit.collider.gameObject.animation["Daying_squat"].layer = 4;
				hit.collider.animation["Daying_squat"].speed = 0.8f;
				hit.collider.gameObject.animation.Play("Daying_squat");
				
				hit.collider.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				
				Destroy(hit.collider.gameObject, 1.2f);
			}
			enemyPower=2;
		}
	}
	
	public virtual void HitTank() {
	}

	/// <summary>
	/// Spawns smoke and fire at the struck collider's position, so it needs a valid hit.
	/// </summary>
	public virtual void BuildingFire() {
		Instantiate (prefabBuildingSmoke ,hit.collider.transform.position, hit.collider.transform.rotation);
		Instantiate (prefabBuildingFire ,hit.collider.transform.position, hit.collider.transform.rotation);
	}
	
	public virtual void ActivateNextZombiesCollection() {
		collectionActivation = true;
		zombieActive = false;
	}
	
	/// <summary>
	/// Each timer sets its flag and schedules itself again, so the flags are raised repeatedly at
	/// fixed intervals for the rest of the scene.
	/// </summary>
	public virtual void ForBirdsAudio() {
		isPlayBirdsAudio = true;
		Invoke("ForBirdsAudio", 15);
	}
	public virtual void ForCrowAudio() {
		isPlayCrowAudio = true;
		Invoke("ForCrowAudio", 20);
	}
	public virtual void ForWindCrossingAudio() {
		isPlayWindCrossingAudio = true;
		Invoke("ForWindCrossingAudio", 9);
	}
	
	/// <summary>
	/// Zero health makes OnGUI show the death screen on its next pass.
	/// </summary>
	public virtual void GameEndWrongly() => PlayerProperties.playerHealth = 0;

	public virtual void LevelExplosionTrue() => isPlayLevelExplosion = true;
	
	
	
	
	
	
	/// <summary>
	/// Spawns the blast and three trucks at their marker transforms; the following three methods
	/// each spawn one more blast at their own marker.
	/// </summary>
	public virtual void Blasta() {
		Instantiate (Blast ,BlastPos.position, BlastPos.rotation);
		Instantiate(Truck1, TruckPos1.position, TruckPos1.rotation);
		Instantiate(Truck2, TruckPos2.position, TruckPos2.rotation);
		Instantiate(Truck3, TruckPos3.position, TruckPos3.rotation);
	}
	
	public virtual void Blastab() {
		Instantiate (Blastaa ,BlastPosa.position, BlastPosa.rotation);
	}
	public virtual void Blastabc() {
		Instantiate (Blastabb ,BlastPosab.position, BlastPosab.rotation);
	}
	public virtual void Blastabcd() {
		Instantiate (Blastabcc, BlastPosabc.position, BlastPosabc.rotation);
	}
	
	/// <summary>
	/// Plays a clip at a point through a temporary object holding its own AudioSource. That object
	/// is destroyed after the clip's length, so the clip must not be null and the returned source
	/// stops existing with it.
	/// </summary>
	public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume, float distance){
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = (AudioSource) go.AddComponent(typeof(AudioSource));
		source.clip = clip;
		source.volume = volume;
		source.minDistance = distance;
		source.Play();
		// The clip also plays on this object's own AudioSource at volume scale 2, so it is heard
		// twice.
		audio.PlayOneShot(clip, 2);
		Destroy(go, clip.length);
		return source;
	}
	
	/// <summary>
	/// Starts the large device activity indicator before a scene load; the coroutine yields once
	/// and ends, and no code here stops the indicator.
	/// </summary>
	public virtual IEnumerator Load() {
		
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// Static latch for a cleared level. It is set by Update's clear tests, makes Update disable
	/// the controls, and gates the level-clear screens in OnGUI; Start resets it.
	/// </summary>
	public static bool Control_bool;
	public void Main(){}
	/// <summary>
	/// Parent whose child colliders Update counts as the remaining enemies.
	/// </summary>
	public GameObject enemystrength;
	/// <summary>
	/// One flag per scene clear test, set only in Update. They are instance fields, so a reloaded
	/// scene starts with all false.
	/// </summary>
	bool army;
	bool army1;
	bool army2;
	bool army3;
	public static AndroidJavaClass  pluginClassP ;
	public static AndroidJavaObject jObjectP ;
	public RadarSystem radar;
}
