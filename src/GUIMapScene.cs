/*
 * Drives a three-page island map. Start reads saved island progress from PlayerPrefs, puts the
 * page matching GlobalVars.CurrentLevel in view, and plays a stretch animation. When that ends,
 * all three pages get their icons, names and coin counts. After that, OnGUI hit-tests clicks
 * against named GUI elements to slide pages, show achievements, open a purchase page, go home or
 * load a level scene, and Update turns horizontal touch swipes into the same slides. The shared
 * flags MapsReady, ButtonClicked and MapMoving gate this input. GlobalVars.CurrentLevel carries
 * the chosen level into the next scene and back, where it picks the page and the island whose
 * unlock is animated.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every Transform, GUIText, Texture2D, Material and AudioClip field below is dereferenced directly
/// by the methods, so each must be assigned in the Inspector. The inherited audio property is used
/// for every sound, so the GameObject needs an AudioSource.
/// </summary>
public class GUIMapScene : MonoBehaviour {
	/// <summary>
	/// Start activates this only when the player is RuntimePlatform.IPhonePlayer and
	/// GlobalVars.IsLite is false. LoadGameCenter swaps it between the Pressed and Normal textures,
	/// and both load coroutines hide it.
	/// </summary>
	public Transform GameCenterButton;
	public Texture2D GameCenterButtonPressed;
	public Texture2D GameCenterButtonNormal;
	/// <summary>
	/// SetToLite switches LiteStrip and LiteButton on. LoadLevel and LoadHome switch LiteButton off
	/// again before leaving the scene.
	/// </summary>
	public Transform LiteStrip;
	public Transform LiteButton;
	/// <summary>
	/// SetToLite replaces this text with the full-version message.
	/// </summary>
	public GUIText MoveOnText;
	/// <summary>
	/// Replaces a coin graphic's texture when that island's saved coin total equals TotalCoins.
	/// </summary>
	public Texture2D CoinComplete;
	/// <summary>
	/// Water gets IceMat or MagmaMat when the view starts on or slides to the ice or fire page, and
	/// OceanMat when it slides back to the jungle page. A view that starts on the jungle page keeps
	/// Water's scene material.
	/// </summary>
	public Material MagmaMat;
	public Material OceanMat;
	public Material IceMat;
	public Transform Water;
	/// <summary>
	/// PlayOcean, PlayWind or PlayMagma is called each time a page settles in view, in Start and at
	/// the end of each slide.
	/// </summary>
	public GUIMapThemes SoundScript;
	/// <summary>
	/// Holds the title of the page in view, set together with CurrentMap.
	/// </summary>
	public GUIText MapName;
	/// <summary>
	/// Blink swaps this element's texture between HUDBlinkTexture and HUDEyesTexture.
	/// </summary>
	public Transform HudBallGraphic;
	public Texture2D HUDBlinkTexture;
	public Texture2D HUDEyesTexture;
	/// <summary>
	/// Both load coroutines slide this down by 1.0 in total before changing scene.
	/// </summary>
	public Transform LoadingSign;
	/// <summary>
	/// These arrow objects are only shown or hidden here. Start hides the arrows of the starting
	/// page, and the FadeIn methods and Pulse show them again. Clicks on arrows are matched by
	/// element name in OnGUI, not through these references.
	/// </summary>
	public Transform RightArrowIce;
	public Transform LeftArrowJungle;
	public Transform RightArrowFire;
	public Transform LeftArrowIce;
	/// <summary>
	/// IconLite marks slots 2 to 9 of each page in lite mode, IconUnlocked is set by Pulse on
	/// status-1 islands, and CheckMark replaces a clicked icon while its level loads.
	/// </summary>
	public Texture2D IconLite;
	public Texture2D IconLocked;
	public Texture2D IconUnlocked;
	public Texture2D CheckMark;
	/// <summary>
	/// Status-2 islands take one of these five textures. Which one is fixed per slot in the FadeIn
	/// methods, and slot 9 of every page uses IslandIconE.
	/// </summary>
	public Texture2D IslandIconA;
	public Texture2D IslandIconB;
	public Texture2D IslandIconC;
	public Texture2D IslandIconD;
	public Texture2D IslandIconE;
	/// <summary>
	/// OnGUI shows this texture on HomeButton when the home click is accepted.
	/// </summary>
	public Texture2D HomeButtonPressed;
	public Transform HomeButton;
    /// <summary>
    /// Each page parent sits at viewport x 0.5 when in view, 1.5 when off to the right and -0.5
    /// when off to the left. The Scroll child's pixelInset is animated by the stretch coroutine,
    /// and the Islands child group holds the icons, coins and texts.
    /// </summary>
    public Transform MapJungle;
    public Transform MapJungleScroll;
    public Transform MapJungleIslands;
	/// <summary>
	/// Page 1 slots 0 to 9. Slot i of page m is saved under key Island{(m-1)*10+i+1}, so Icon1_0 is
	/// Island1 and Icon3_9 is Island30.
	/// </summary>
	public Transform Icon1_0;
    public Transform Icon1_1;
	public Transform Icon1_2;
    public Transform Icon1_3;
	public Transform Icon1_4;
    public Transform Icon1_5;
    public Transform Icon1_6;
	public Transform Icon1_7;
    public Transform Icon1_8;
    public Transform Icon1_9;
	/// <summary>
	/// Coin graphics are switched on only for islands whose status is 2.
	/// </summary>
	public Transform Coin1_0;
    public Transform Coin1_1;
	public Transform Coin1_2;
    public Transform Coin1_3;
	public Transform Coin1_4;
    public Transform Coin1_5;
    public Transform Coin1_6;
	public Transform Coin1_7;
    public Transform Coin1_8;
    public Transform Coin1_9;
	/// <summary>
	/// For status-2 islands, each Text field is filled from the matching GlobalVars.Name field.
	/// </summary>
	public GUIText Text1_0;
    public GUIText Text1_1;
	public GUIText Text1_2;
    public GUIText Text1_3;
	public GUIText Text1_4;
    public GUIText Text1_5;
    public GUIText Text1_6;
	public GUIText Text1_7;
    public GUIText Text1_8;
    public GUIText Text1_9;
	/// <summary>
	/// Each of these shows "collected/TotalCoins" for a status-2 island and is empty otherwise.
	/// </summary>
	public GUIText CoinText1_0;
    public GUIText CoinText1_1;
	public GUIText CoinText1_2;
    public GUIText CoinText1_3;
	public GUIText CoinText1_4;
    public GUIText CoinText1_5;
    public GUIText CoinText1_6;
	public GUIText CoinText1_7;
    public GUIText CoinText1_8;
    public GUIText CoinText1_9;
    /// <summary>
    /// Page 2 (CurrentMap 2), laid out like page 1, covering save keys Island11 to Island20.
    /// </summary>
    public Transform MapIce;
    public Transform MapIceScroll;
    public Transform MapIceIslands;
	public Transform Icon2_0;
    public Transform Icon2_1;
	public Transform Icon2_2;
    public Transform Icon2_3;
	public Transform Icon2_4;
    public Transform Icon2_5;
    public Transform Icon2_6;
	public Transform Icon2_7;
    public Transform Icon2_8;
    public Transform Icon2_9;
	public Transform Coin2_0;
    public Transform Coin2_1;
	public Transform Coin2_2;
    public Transform Coin2_3;
	public Transform Coin2_4;
    public Transform Coin2_5;
    public Transform Coin2_6;
	public Transform Coin2_7;
    public Transform Coin2_8;
    public Transform Coin2_9;
	public GUIText Text2_0;
    public GUIText Text2_1;
	public GUIText Text2_2;
    public GUIText Text2_3;
	public GUIText Text2_4;
    public GUIText Text2_5;
    public GUIText Text2_6;
	public GUIText Text2_7;
    public GUIText Text2_8;
    public GUIText Text2_9;
	public GUIText CoinText2_0;
    public GUIText CoinText2_1;
	public GUIText CoinText2_2;
    public GUIText CoinText2_3;
	public GUIText CoinText2_4;
    public GUIText CoinText2_5;
    public GUIText CoinText2_6;
	public GUIText CoinText2_7;
    public GUIText CoinText2_8;
    public GUIText CoinText2_9;
    /// <summary>
    /// Page 3 (CurrentMap 3), covering save keys Island21 to Island30.
    /// </summary>
    public Transform MapFire;
    public Transform MapFireScroll;
    public Transform MapFireIslands;
	public Transform Icon3_0;
    public Transform Icon3_1;
	public Transform Icon3_2;
    public Transform Icon3_3;
	public Transform Icon3_4;
    public Transform Icon3_5;
    public Transform Icon3_6;
	public Transform Icon3_7;
    public Transform Icon3_8;
    public Transform Icon3_9;
	public Transform Coin3_0;
    public Transform Coin3_1;
	public Transform Coin3_2;
    public Transform Coin3_3;
	public Transform Coin3_4;
    public Transform Coin3_5;
    public Transform Coin3_6;
	public Transform Coin3_7;
    public Transform Coin3_8;
    public Transform Coin3_9;
	public GUIText Text3_0;
    public GUIText Text3_1;
	public GUIText Text3_2;
    public GUIText Text3_3;
	public GUIText Text3_4;
    public GUIText Text3_5;
    public GUIText Text3_6;
	public GUIText Text3_7;
    public GUIText Text3_8;
    public GUIText Text3_9;
	public GUIText CoinText3_0;
    public GUIText CoinText3_1;
	public GUIText CoinText3_2;
    public GUIText CoinText3_3;
	public GUIText CoinText3_4;
    public GUIText CoinText3_5;
    public GUIText CoinText3_6;
	public GUIText CoinText3_7;
    public GUIText CoinText3_8;
    public GUIText CoinText3_9;
    /// <summary>
    /// PageRustle plays on every slide and stretch, Ding on button presses and loads, and Unlocked
    /// when Pulse animates the newly reached island.
    /// </summary>
    public AudioClip PageRustle;
    public AudioClip Ding;
    public AudioClip Unlocked;
    string Choice;
    Transform Target;
    /// <summary>
    /// OnGUI hit-tests the pointer position against this layer to find the name of the GUI element
    /// under it.
    /// </summary>
    public GUILayer test;
    /// <summary>
    /// Set when a click starts an action and cleared by the slide and achievements coroutines.
    /// While it is set, OnGUI ignores further clicks and Update ignores swipes. The load paths
    /// leave it set until the scene changes.
    /// </summary>
    bool ButtonClicked;
    /// <summary>
    /// Holds the name of the GUI element under the pointer. OnGUI refreshes it on every call and
    /// compares it with fixed element names such as "Icon2-3".
    /// </summary>
    string Clicked;
	/// <summary>
	/// Per-island save state read by LoadSaveGame. 0 means the island can't be clicked, 1 gets the
	/// unlocked icon through Pulse, and 2 shows the island texture, name and coin count.
	/// PlayerPrefs.GetInt returns 0 for a missing key, so unplayed islands read as 0.
	/// </summary>
	int Status1_0;
    int Status1_1;
	int Status1_2;
    int Status1_3;
	int Status1_4;
    int Status1_5;
    int Status1_6;
	int Status1_7;
    int Status1_8;
    int Status1_9;
	int Status2_0;
    int Status2_1;
	int Status2_2;
    int Status2_3;
	int Status2_4;
    int Status2_5;
    int Status2_6;
	int Status2_7;
    int Status2_8;
    int Status2_9;
	int Status3_0;
    int Status3_1;
	int Status3_2;
    int Status3_3;
	int Status3_4;
    int Status3_5;
    int Status3_6;
	int Status3_7;
    int Status3_8;
    int Status3_9;
	/// <summary>
	/// Coin count per island. A saved total equal to this swaps in CoinComplete, and every coin
	/// label shows "n/7".
	/// </summary>
	int TotalCoins = 7;
	/// <summary>
	/// Holds the coin totals read by the FadeIn methods, and only for status-2 islands.
	/// </summary>
	int CoinStatus1_0;
    int CoinStatus1_1;
	int CoinStatus1_2;
    int CoinStatus1_3;
	int CoinStatus1_4;
    int CoinStatus1_5;
    int CoinStatus1_6;
	int CoinStatus1_7;
    int CoinStatus1_8;
    int CoinStatus1_9;
	int CoinStatus2_0;
    int CoinStatus2_1;
	int CoinStatus2_2;
    int CoinStatus2_3;
	int CoinStatus2_4;
    int CoinStatus2_5;
    int CoinStatus2_6;
	int CoinStatus2_7;
    int CoinStatus2_8;
    int CoinStatus2_9;
	int CoinStatus3_0;
    int CoinStatus3_1;
	int CoinStatus3_2;
    int CoinStatus3_3;
	int CoinStatus3_4;
    int CoinStatus3_5;
    int CoinStatus3_6;
	int CoinStatus3_7;
    int CoinStatus3_8;
    int CoinStatus3_9;
	string PulsePosition;
    /// <summary>
    /// Stays false until a FadeIn method or Pulse sets it. Update ignores touches until then, so no
    /// swipe can act during the opening stretch.
    /// </summary>
    bool MapsReady;
    /// <summary>
    /// Holds the page in view: 1 for jungle, 2 for ice, 3 for fire. Update uses it to pick the
    /// slide direction, and it changes only when a slide finishes.
    /// </summary>
    int CurrentMap;
    /// <summary>
    /// Set for the whole run of a slide so Update does not start a second slide on top of it.
    /// </summary>
    bool MapMoving;
    bool KeepBlinking = true; //used for randomly blinking the hud image
	/// <summary>
	/// Touch positions in screen pixels. StartPos is taken when the finger goes down and EndPos on
	/// the frame a swipe is judged.
	/// </summary>
	Vector2 StartPos;
    Vector2 EndPos;
    Vector2 touchDeltaPosition;
    /// <summary>
    /// Holds the straight-line pixel distance from StartPos, updated on each Moved touch and reset
    /// to 0 on each new touch.
    /// </summary>
    float SwipeDistance;
    /// <summary>
    /// A swipe must exceed this many pixels before Update starts a slide.
    /// </summary>
    float MinimumSwipe = 150;
	
	
   	//random blink sequence at game start
	public virtual IEnumerator Blink(){
		while (KeepBlinking){
			yield return new WaitForSeconds(Random.Range(0.5f,8));
			HudBallGraphic.guiTexture.texture = HUDBlinkTexture;
			yield return new WaitForSeconds(0.2f);
			HudBallGraphic.guiTexture.texture = HUDEyesTexture;
		}
	}
	
	/// <summary>
	/// Fills the Status fields from PlayerPrefs keys "Island{n}Status" with n from 1 to 30. Page m,
	/// slot i maps to n = (m-1)*10+i+1, so Status2_3 reads Island14Status. It must run before any
	/// FadeIn method, because those branch on these values.
	/// </summary>
	public virtual void LoadSaveGame(){
		
		//jungle island status
		Status1_0 = PlayerPrefs.GetInt("Island1Status");
		Status1_1 = PlayerPrefs.GetInt("Island2Status");
		// In lite mode only slots 0 and 1 of each page are read. Slots 2 to 9 keep 0, so OnGUI
		// refuses them and the FadeIn methods leave their IconLite textures alone.
		if(!GlobalVars.IsLite){
			Status1_2 = PlayerPrefs.GetInt("Island3Status");
			Status1_3 = PlayerPrefs.GetInt("Island4Status");
			Status1_4 = PlayerPrefs.GetInt("Island5Status");
			Status1_5 = PlayerPrefs.GetInt("Island6Status");
			Status1_6 = PlayerPrefs.GetInt("Island7Status");
			Status1_7 = PlayerPrefs.GetInt("Island8Status");
			Status1_8 = PlayerPrefs.GetInt("Island9Status");
			Status1_9 = PlayerPrefs.GetInt("Island10Status");
		
		}
		
		//ice island status
		Status2_0 = PlayerPrefs.GetInt("Island11Status");
		Status2_1 = PlayerPrefs.GetInt("Island12Status");
		if(!GlobalVars.IsLite){
			Status2_2 = PlayerPrefs.GetInt("Island13Status");
			Status2_3 = PlayerPrefs.GetInt("Island14Status");
			Status2_4 = PlayerPrefs.GetInt("Island15Status");
			Status2_5 = PlayerPrefs.GetInt("Island16Status");
			Status2_6 = PlayerPrefs.GetInt("Island17Status");
			Status2_7 = PlayerPrefs.GetInt("Island18Status");
			Status2_8 = PlayerPrefs.GetInt("Island19Status");
			Status2_9 = PlayerPrefs.GetInt("Island20Status");
		}
		
		//fire island status
		Status3_0 = PlayerPrefs.GetInt("Island21Status");
		Status3_1 = PlayerPrefs.GetInt("Island22Status");
		if(!GlobalVars.IsLite){
			Status3_2 = PlayerPrefs.GetInt("Island23Status");
			Status3_3 = PlayerPrefs.GetInt("Island24Status");
			Status3_4 = PlayerPrefs.GetInt("Island25Status");
			Status3_5 = PlayerPrefs.GetInt("Island26Status");
			Status3_6 = PlayerPrefs.GetInt("Island27Status");
			Status3_7 = PlayerPrefs.GetInt("Island28Status");
			Status3_8 = PlayerPrefs.GetInt("Island29Status");
			Status3_9 = PlayerPrefs.GetInt("Island30Status");
		}
		
		
	}
	
	
	/// <summary>
	/// Hides the top buttons, plays Ding, drops LoadingSign over 20 frames, waits half a second,
	/// then loads the scene named LevelName. Callers set ButtonClicked and GlobalVars.CurrentLevel
	/// first.
	/// </summary>
	public virtual IEnumerator LoadLevel(string LevelName){
		GameCenterButton.gameObject.active = false;
		LiteButton.gameObject.active = false;
		HomeButton.gameObject.active = false;
		audio.PlayOneShot(Ding);
		// Runs for x from 0 to 19, so 20 frames of 0.05 each move the sign down by exactly 1.0 in
		// y, one step per frame.
		for(int x=0;x<=19;x++){
			Vector3 signPosition = LoadingSign.transform.position;
			signPosition.y = LoadingSign.transform.position.y - 0.05f;
			LoadingSign.transform.position = signPosition;
			yield return null;
		}
		// Pauses after the sign stops so it stays visible briefly before Application.LoadLevel
		// replaces the scene.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(LevelName);
	}
	
	/// <summary>
	/// Works like LoadLevel, but always loads "GameStart" and leaves HomeButton visible, because
	/// OnGUI has already given it the pressed texture.
	/// </summary>
	public virtual IEnumerator LoadHome(){
		GameCenterButton.gameObject.active = false;
		LiteButton.gameObject.active = false;
		audio.PlayOneShot(Ding);
		for(int x=0;x<=19;x++){
			Vector3 signPosition = LoadingSign.transform.position;
			signPosition.y = LoadingSign.transform.position.y - 0.05f;
			LoadingSign.transform.position = signPosition;
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("GameStart");
	}
	
	
	/// <summary>
	/// Setup order matters. Save data is read first, the lite overrides come next, then one page is
	/// placed in view and only that page's stretch coroutine starts; the stretch then fills all
	/// three pages.
	/// </summary>
	public virtual void Start () {
		// Must come first, because the stretch coroutine ends by calling the FadeIn methods, which
		// read the Status fields.
		LoadSaveGame();
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			if(!GlobalVars.IsLite){ 
				GameCenterButton.gameObject.active = true;
			}
		}
		StartCoroutine(Blink());		
		// SetToLite runs before any FadeIn method. Locked lite slots keep status 0, so nothing
		// later overwrites their IconLite texture.
		if(GlobalVars.IsLite) SetToLite();
		
		// Levels up to 10 open the jungle page, 11 to 20 the ice page, and anything above 20 the
		// fire page. After playing Icon1_9 (level 10), the map therefore opens on jungle, and
		// after Icon2_0 (level 11) it opens on ice.
		if(GlobalVars.CurrentLevel <= 10){
			MapName.guiText.text = "Seagull Isles";
			// Puts the chosen page at x 0.5 and the others at 1.5 or -0.5, matching where the
			// slide coroutines expect to find them.
			Vector3 junglePosition = MapJungle.transform.position;
			junglePosition.x = 0.5f;
			MapJungle.transform.position = junglePosition;
			
			Vector3 icePosition = MapIce.transform.position;
			icePosition.x = 1.5f;
			MapIce.transform.position = icePosition;
			
			Vector3 firePosition = MapFire.transform.position;
			firePosition.x = 1.5f;
			MapFire.transform.position = firePosition;
			
			// The starting page's island group is hidden so its icons appear only after the
			// stretch finishes and FadeInJungleIslands reactivates them.
			MapJungleIslands.gameObject.SetActiveRecursively(false);
			// The arrow leading off the starting page is hidden until a FadeIn method or Pulse
			// switches it back on.
			RightArrowIce.gameObject.active = false;
			CurrentMap = 1;
			SoundScript.PlayOcean();
			StartCoroutine(StretchJungle());
		}
		else if(GlobalVars.CurrentLevel >= 11 && GlobalVars.CurrentLevel <= 20){
			MapName.guiText.text = "Frostbite Floes";
			Vector3 junglePosition = MapJungle.transform.position;
			junglePosition.x = -0.5f;
			MapJungle.transform.position = junglePosition;
			
			Vector3 icePosition = MapIce.transform.position;
			icePosition.x = 0.5f;
			MapIce.transform.position = icePosition;
			
			Vector3 firePosition = MapFire.transform.position;
			firePosition.x = 1.5f;
			MapFire.transform.position = firePosition;

			// Here both arrows leading off the ice page are hidden. The ice page also switches
			// Water to IceMat, because the scene's material is the jungle one.
			MapIceIslands.gameObject.SetActiveRecursively(false);
			LeftArrowJungle.gameObject.active = false;
			RightArrowFire.gameObject.active = false;
			CurrentMap = 2;
			SoundScript.PlayWind();
			Water.renderer.material = IceMat;
			StartCoroutine(StretchIce());
		}
		else{
			MapName.guiText.text = "Magma Channels";
			Vector3 junglePosition = MapJungle.transform.position;
			junglePosition.x = -0.5f;
			MapJungle.transform.position = junglePosition;
			
			Vector3 icePosition = MapIce.transform.position;
			icePosition.x = -0.5f;
			MapIce.transform.position = icePosition;
			
			Vector3 firePosition = MapFire.transform.position;
			firePosition.x = 0.5f;
			MapFire.transform.position = firePosition;
			
			MapFireIslands.gameObject.SetActiveRecursively(false);
			LeftArrowIce.gameObject.active = false;
			CurrentMap = 3;
			SoundScript.PlayMagma();
			Water.renderer.material = MagmaMat;
			StartCoroutine(StretchFire());
		}
	   	
	}
	
	/// <summary>
	/// Marks the version as lite. It shows the purchase strip and button, changes the hint text,
	/// and puts IconLite on slots 2 to 9 of all three pages.
	/// </summary>
	public virtual void SetToLite(){
	    MoveOnText.guiText.text =  "BUY THE FULL VERSION TO VISIT MORE ISLANDS.";
		
		LiteStrip.gameObject.active = true;
		LiteButton.gameObject.active = true;
		
		Icon1_2.guiTexture.texture = IconLite;
		Icon1_3.guiTexture.texture = IconLite;
		Icon1_4.guiTexture.texture = IconLite;
		Icon1_5.guiTexture.texture = IconLite;
		Icon1_6.guiTexture.texture = IconLite;
		Icon1_7.guiTexture.texture = IconLite;
		Icon1_8.guiTexture.texture = IconLite;
		Icon1_9.guiTexture.texture = IconLite;
		Icon2_2.guiTexture.texture = IconLite;
		Icon2_3.guiTexture.texture = IconLite;
		Icon2_4.guiTexture.texture = IconLite;
		Icon2_5.guiTexture.texture = IconLite;
		Icon2_6.guiTexture.texture = IconLite;
		Icon2_7.guiTexture.texture = IconLite;
		Icon2_8.guiTexture.texture = IconLite;
		Icon2_9.guiTexture.texture = IconLite;
		Icon3_2.guiTexture.texture = IconLite;
		Icon3_3.guiTexture.texture = IconLite;
		Icon3_4.guiTexture.texture = IconLite;
		Icon3_5.guiTexture.texture = IconLite;
		Icon3_6.guiTexture.texture = IconLite;
		Icon3_7.guiTexture.texture = IconLite;
		Icon3_8.guiTexture.texture = IconLite;
		Icon3_9.guiTexture.texture = IconLite;
	}
	
	/// <summary>
	/// Moves the view back one page by adding 0.2 to x on two page parents each frame. Choice picks
	/// the pair: "Jungle" moves jungle and ice (ice page in view), and "Ice" moves ice and fire
	/// (fire page in view). Once a page settles, its title, sound, water and CurrentMap are
	/// applied.
	/// </summary>
	public virtual IEnumerator SlideRight(System.Object Choice){
		// The flag is set before the first yield, so Update sees it during the same frame the
		// slide is started.
		MapMoving = true;
		// Skips the rustle if the AudioSource is already playing, so a slide right after another
		// sound does not layer a second rustle on it.
		if(!audio.isPlaying) audio.PlayOneShot(PageRustle);
		if(Choice == "Jungle"){
			// Jungle starts at -0.5 and moves -0.3, -0.1, 0.1, 0.3, 0.5, which takes five frames.
			// The 0.45 bound stops it near 0.5 even with float rounding, and ice ends at 1.5, off
			// to the right.
			while(MapJungle.transform.position.x < 0.45f){
				Vector3 icePosition = MapIce.transform.position;
				icePosition.x = MapIce.transform.position.x + 0.2f;
				MapIce.transform.position = icePosition;
				
				Vector3 junglePosition = MapJungle.transform.position;
				junglePosition.x = MapJungle.transform.position.x + 0.2f;
				MapJungle.transform.position = junglePosition;
				yield return null;
			}
			MapName.guiText.text = "Seagull Isles";
			CurrentMap = 1;
			SoundScript.PlayOcean();
			Water.renderer.material = OceanMat;
			
		}
		if(Choice == "Ice"){
			// Ice starts at -0.5 and stops after five frames near 0.5, while fire moves from 0.5
			// to 1.5. The jungle page stays parked at -0.5.
			while(MapIce.transform.position.x < 0.45f){
				Vector3 icePosition = MapIce.transform.position;
				icePosition.x = MapIce.transform.position.x + 0.2f;
				MapIce.transform.position = icePosition;
				
				Vector3 firePosition = MapFire.transform.position;
				firePosition.x = MapFire.transform.position.x + 0.2f;
				MapFire.transform.position = firePosition;
				
				yield return null;
			}
			MapName.guiText.text = "Frostbite Floes";
			Water.renderer.material = IceMat;
			SoundScript.PlayWind();
			CurrentMap = 2;
		}
		// This clears ButtonClicked whether the slide came from an arrow click in OnGUI or a swipe
		// in Update, which re-enables input.
		MapMoving = false;
		ButtonClicked = false;
	}

	/// <summary>
	/// Mirror of SlideRight that subtracts 0.2 per frame to bring the next page in from the right.
	/// "Ice" moves jungle and ice, and "Fire" moves ice and fire.
	/// </summary>
	public virtual IEnumerator SlideLeft(System.Object Choice){
		MapMoving = true;
		if(!audio.isPlaying) audio.PlayOneShot(PageRustle);
		if(Choice == "Ice"){
			// Ice starts at 1.5 and moves 1.3, 1.1, 0.9, 0.7, 0.5, then stops because 0.5 is below
			// 0.55. Jungle ends at -0.5, and fire stays parked at 1.5.
			while(MapIce.transform.position.x >= 0.55f){
				Vector3 junglePosition = MapJungle.transform.position;
				junglePosition.x = MapJungle.transform.position.x - 0.2f;
				MapJungle.transform.position = junglePosition;
				
				Vector3 icePosition = MapIce.transform.position;
				icePosition.x = MapIce.transform.position.x - 0.2f;
				MapIce.transform.position = icePosition;
				yield return null;
			}
			MapName.guiText.text = "Frostbite Floes";
			SoundScript.PlayWind();
			Water.renderer.material = IceMat;
			CurrentMap = 2;
		}
		if(Choice == "Fire"){
			// Fire comes in from 1.5 to about 0.5 in five frames, while ice moves off to -0.5.
			while(MapFire.transform.position.x >= 0.55f){
				Vector3 icePosition = MapIce.transform.position;
				icePosition.x = MapIce.transform.position.x - 0.2f;
				MapIce.transform.position = icePosition;
				
				Vector3 firePosition = MapFire.transform.position;
				firePosition.x = MapFire.transform.position.x - 0.2f;
				MapFire.transform.position = firePosition;
				yield return null;
			}
			MapName.guiText.text = "Magma Channels";
			SoundScript.PlayMagma();
			Water.renderer.material = MagmaMat;
			CurrentMap = 3;
		}
		MapMoving = false;
		ButtonClicked = false;
	}

	/// <summary>
	/// Unfolds the jungle page. Its x scale is reset to -0.8 and its scroll inset to 0, then the
	/// scale grows by 0.1 per frame until it passes 0. From about -0.6 onward, each frame also
	/// shifts the scroll's pixelInset 39 pixels along x.
	/// </summary>
	public virtual IEnumerator StretchJungle(){
		audio.PlayOneShot(PageRustle);
		Vector3 jungleScale = MapJungle.transform.localScale;
		jungleScale.x = -0.8f;
		MapJungle.transform.localScale = jungleScale;
		Rect scrollInset = MapJungleScroll.guiTexture.pixelInset;
		scrollInset.x = 0;
		MapJungleScroll.guiTexture.pixelInset = scrollInset;
		// Stops on the first frame the scale is above 0. Depending on float rounding after eight
		// steps from -0.8, that is near 0 or 0.1.
		while(MapJungle.transform.localScale.x <= 0){
			Vector3 nextScale = MapJungle.transform.localScale;
			nextScale.x = MapJungle.transform.localScale.x + 0.1f;
			MapJungle.transform.localScale = nextScale;
			if(MapJungle.transform.localScale.x >= -0.6f){
				Rect nextInset = MapJungleScroll.guiTexture.pixelInset;
				nextInset.x = MapJungleScroll.guiTexture.pixelInset.x + 39;
				MapJungleScroll.guiTexture.pixelInset = nextInset;
			}
			yield return null;
		}
		// All three pages are filled here, not just this one, so the pages parked off screen are
		// ready before they can be slid into view.
		FadeInJungleIslands();
		FadeInIceIslands();
		FadeInFireIslands();
	}
	/// <summary>
	/// Same unfold sequence as StretchJungle, applied to the ice page and its scroll. Start runs it
	/// when the view opens on ice.
	/// </summary>
	public virtual IEnumerator StretchIce (){
		audio.PlayOneShot(PageRustle);
		Vector3 iceScale = MapIce.transform.localScale;
		iceScale.x = -0.8f;
		MapIce.transform.localScale = iceScale;
		Rect scrollInset = MapIceScroll.guiTexture.pixelInset;
		scrollInset.x = 0;
		MapIceScroll.guiTexture.pixelInset = scrollInset;
		while(MapIce.transform.localScale.x <= 0){
			Vector3 nextScale = MapIce.transform.localScale;
			nextScale.x = MapIce.transform.localScale.x + 0.1f;
			MapIce.transform.localScale = nextScale;
			if(MapIce.transform.localScale.x >= -0.6f){
				Rect nextInset = MapIceScroll.guiTexture.pixelInset;
				nextInset.x = MapIceScroll.guiTexture.pixelInset.x + 39;
				MapIceScroll.guiTexture.pixelInset = nextInset;
			}
			yield return null;
		}
		FadeInJungleIslands();
		FadeInIceIslands();
		FadeInFireIslands();
	}
	/// <summary>
	/// Same unfold sequence, applied to the fire page. Start runs it when the view opens on fire.
	/// </summary>
	public virtual IEnumerator StretchFire (){
		audio.PlayOneShot(PageRustle);
		Vector3 fireScale = MapFire.transform.localScale;
		fireScale.x = -0.8f;
		MapFire.transform.localScale = fireScale;
		Rect scrollInset = MapFireScroll.guiTexture.pixelInset;
		scrollInset.x = 0;
		MapFireScroll.guiTexture.pixelInset = scrollInset;
		while(MapFire.transform.localScale.x <= 0){
			Vector3 nextScale = MapFire.transform.localScale;
			nextScale.x = MapFire.transform.localScale.x + 0.1f;
			MapFire.transform.localScale = nextScale;
			if(MapFire.transform.localScale.x >= -0.6f){
				Rect nextInset = MapFireScroll.guiTexture.pixelInset;
				nextInset.x = MapFireScroll.guiTexture.pixelInset.x + 39;
				MapFireScroll.guiTexture.pixelInset = nextInset;
			}
			yield return null;
		}
		FadeInJungleIslands();
		FadeInIceIslands();
		FadeInFireIslands();
	}
	
	
	/// <summary>
	/// Reactivates the jungle island group and dresses each slot from its Status. Status 1 starts
	/// Pulse, status 2 shows the island texture, the name and the saved coin count, and status 0
	/// leaves the slot as the scene or SetToLite set it. It ends by showing the page's arrow and
	/// setting MapsReady.
	/// </summary>
	public virtual void FadeInJungleIslands(){
		// SetActiveRecursively turns on every child, coins included, so the coins are switched off
		// and their labels cleared right after. Only status-2 islands bring them back.
		MapJungleIslands.gameObject.SetActiveRecursively(true);
		
		Coin1_0.gameObject.active = false;
		Coin1_1.gameObject.active = false;
		Coin1_2.gameObject.active = false;
		Coin1_3.gameObject.active = false;
		Coin1_4.gameObject.active = false;
		Coin1_5.gameObject.active = false;
		Coin1_6.gameObject.active = false;
		Coin1_7.gameObject.active = false;
		Coin1_8.gameObject.active = false;
		Coin1_9.gameObject.active = false;
		CoinText1_0.guiText.text = string.Empty;
		CoinText1_1.guiText.text = string.Empty;
		CoinText1_2.guiText.text = string.Empty;
		CoinText1_3.guiText.text = string.Empty;
		CoinText1_4.guiText.text = string.Empty;
		CoinText1_5.guiText.text = string.Empty;
		CoinText1_6.guiText.text = string.Empty;
		CoinText1_7.guiText.text = string.Empty;
		CoinText1_8.guiText.text = string.Empty;
		CoinText1_9.guiText.text = string.Empty;
		// Sets the colour on the font's material, so every text drawn with that font material
		// turns black, not just this label.
		Text1_0.guiText.font.material.color = Color.black;


		// Pulse runs as a separate coroutine per island, so a delayed unlock animation does not
		// hold up the rest of this method.
		if(Status1_0 == 1) StartCoroutine(Pulse("1_0"));
		if(Status1_1 == 1) StartCoroutine(Pulse("1_1"));
		if(Status1_2 == 1) StartCoroutine(Pulse("1_2"));
		if(Status1_3 == 1) StartCoroutine(Pulse("1_3"));
		if(Status1_4 == 1) StartCoroutine(Pulse("1_4"));
		if(Status1_5 == 1) StartCoroutine(Pulse("1_5"));
		if(Status1_6 == 1) StartCoroutine(Pulse("1_6"));
		if(Status1_7 == 1) StartCoroutine(Pulse("1_7"));
		if(Status1_8 == 1) StartCoroutine(Pulse("1_8"));
		if(Status1_9 == 1) StartCoroutine(Pulse("1_9"));

		
		// Example: with Island1Status 2 and Island1CoinTotal 7, the slot shows IslandIconB,
		// GlobalVars.Name1_0, the CoinComplete texture and "7/7". A total of 4 keeps the scene's
		// coin texture and shows "4/7".
		if(Status1_0 == 2) {
			Icon1_0.guiTexture.texture = IslandIconB;
			Text1_0.text = GlobalVars.Name1_0;
			Coin1_0.gameObject.active = true;
			CoinStatus1_0 = PlayerPrefs.GetInt("Island1CoinTotal");
			if(CoinStatus1_0 == TotalCoins) Coin1_0.guiTexture.texture = CoinComplete;
			CoinText1_0.guiText.text = CoinStatus1_0.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_1 == 2) {
			Icon1_1.guiTexture.texture = IslandIconC;
			Text1_1.text = GlobalVars.Name1_1;
			Coin1_1.gameObject.active = true;
			CoinStatus1_1 = PlayerPrefs.GetInt("Island2CoinTotal");
			if(CoinStatus1_1 == TotalCoins) Coin1_1.guiTexture.texture = CoinComplete;
			CoinText1_1.guiText.text = CoinStatus1_1.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_2 == 2) {
			Icon1_2.guiTexture.texture = IslandIconD;
			Text1_2.text = GlobalVars.Name1_2;
			Coin1_2.gameObject.active = true;
			CoinStatus1_2 = PlayerPrefs.GetInt("Island3CoinTotal");
			if(CoinStatus1_2 == TotalCoins) Coin1_2.guiTexture.texture = CoinComplete;
			CoinText1_2.guiText.text = CoinStatus1_2.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_3 == 2) {
			Icon1_3.guiTexture.texture = IslandIconA;
			Text1_3.text = GlobalVars.Name1_3;
			Coin1_3.gameObject.active = true;
			CoinStatus1_3 = PlayerPrefs.GetInt("Island4CoinTotal");
			if(CoinStatus1_3 == TotalCoins) Coin1_3.guiTexture.texture = CoinComplete;
			CoinText1_3.guiText.text = CoinStatus1_3.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_4 == 2) {
			Icon1_4.guiTexture.texture = IslandIconB;
			Text1_4.text = GlobalVars.Name1_4;
			Coin1_4.gameObject.active = true;
			CoinStatus1_4 = PlayerPrefs.GetInt("Island5CoinTotal");
			if(CoinStatus1_4 == TotalCoins) Coin1_4.guiTexture.texture = CoinComplete;
			CoinText1_4.guiText.text = CoinStatus1_4.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_5 == 2) {
			Icon1_5.guiTexture.texture = IslandIconB;
			Text1_5.text = GlobalVars.Name1_5;
			Coin1_5.gameObject.active = true;
			CoinStatus1_5 = PlayerPrefs.GetInt("Island6CoinTotal");
			if(CoinStatus1_5 == TotalCoins) Coin1_5.guiTexture.texture = CoinComplete;
			CoinText1_5.guiText.text = CoinStatus1_5.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_6 == 2) {
			Icon1_6.guiTexture.texture = IslandIconD;
			Text1_6.text = GlobalVars.Name1_6;
			Coin1_6.gameObject.active = true;
			CoinStatus1_6 = PlayerPrefs.GetInt("Island7CoinTotal");
			if(CoinStatus1_6 == TotalCoins) Coin1_6.guiTexture.texture = CoinComplete;
			CoinText1_6.guiText.text = CoinStatus1_6.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_7 == 2) {
			Icon1_7.guiTexture.texture = IslandIconC;
			Text1_7.text = GlobalVars.Name1_7;
			Coin1_7.gameObject.active = true;
			CoinStatus1_7 = PlayerPrefs.GetInt("Island8CoinTotal");
			if(CoinStatus1_7 == TotalCoins) Coin1_7.guiTexture.texture = CoinComplete;
			CoinText1_7.guiText.text = CoinStatus1_7.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_8 == 2) {
			Icon1_8.guiTexture.texture = IslandIconA;
			Text1_8.text = GlobalVars.Name1_8;
			Coin1_8.gameObject.active = true;
			CoinStatus1_8 = PlayerPrefs.GetInt("Island9CoinTotal");
			if(CoinStatus1_8 == TotalCoins) Coin1_8.guiTexture.texture = CoinComplete;
			CoinText1_8.guiText.text = CoinStatus1_8.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status1_9 == 2) {
			Icon1_9.guiTexture.texture = IslandIconE;
			Text1_9.text = GlobalVars.Name1_9;
			Coin1_9.gameObject.active = true;
			CoinStatus1_9 = PlayerPrefs.GetInt("Island10CoinTotal");
			if(CoinStatus1_9 == TotalCoins) Coin1_9.guiTexture.texture = CoinComplete;
			CoinText1_9.guiText.text = CoinStatus1_9.ToString() + "/" + TotalCoins.ToString();
		}
		
		// Shows the jungle page's arrow and sets MapsReady, which lets Update accept swipes.
		RightArrowIce.gameObject.active = true;
		MapsReady = true;
	}
	
	/// <summary>
	/// Same pattern as FadeInJungleIslands for page 2, save keys Island11 to Island20. It
	/// re-enables both arrows that lead off the ice page.
	/// </summary>
	public virtual void FadeInIceIslands(){
		MapIceIslands.gameObject.SetActiveRecursively(true);
		
		Coin2_0.gameObject.active = false;
		Coin2_1.gameObject.active = false;
		Coin2_2.gameObject.active = false;
		Coin2_3.gameObject.active = false;
		Coin2_4.gameObject.active = false;
		Coin2_5.gameObject.active = false;
		Coin2_6.gameObject.active = false;
		Coin2_7.gameObject.active = false;
		Coin2_8.gameObject.active = false;
		Coin2_9.gameObject.active = false;
		CoinText2_0.guiText.text = string.Empty;
		CoinText2_1.guiText.text = string.Empty;
		CoinText2_2.guiText.text = string.Empty;
		CoinText2_3.guiText.text = string.Empty;
		CoinText2_4.guiText.text = string.Empty;
		CoinText2_5.guiText.text = string.Empty;
		CoinText2_6.guiText.text = string.Empty;
		CoinText2_7.guiText.text = string.Empty;
		CoinText2_8.guiText.text = string.Empty;
		CoinText2_9.guiText.text = string.Empty;
		Text2_0.guiText.font.material.color = Color.black;


		if(Status2_0 == 1) StartCoroutine(Pulse("2_0"));
		if(Status2_1 == 1) StartCoroutine(Pulse("2_1"));
		if(Status2_2 == 1) StartCoroutine(Pulse("2_2"));
		if(Status2_3 == 1) StartCoroutine(Pulse("2_3"));
		if(Status2_4 == 1) StartCoroutine(Pulse("2_4"));
		if(Status2_5 == 1) StartCoroutine(Pulse("2_5"));
		if(Status2_6 == 1) StartCoroutine(Pulse("2_6"));
		if(Status2_7 == 1) StartCoroutine(Pulse("2_7"));
		if(Status2_8 == 1) StartCoroutine(Pulse("2_8"));
		if(Status2_9 == 1) StartCoroutine(Pulse("2_9"));

		
		// Ice slot 0 reads Island11CoinTotal. OnGUI separately routes a status-1 click on this
		// slot to the "Group2Intro" scene.
		if(Status2_0 == 2) {
			Icon2_0.guiTexture.texture = IslandIconC;
			Text2_0.text = GlobalVars.Name2_0;
			Coin2_0.gameObject.active = true;
			CoinStatus2_0 = PlayerPrefs.GetInt("Island11CoinTotal");
			if(CoinStatus2_0 == TotalCoins) Coin2_0.guiTexture.texture = CoinComplete;
			CoinText2_0.guiText.text = CoinStatus2_0.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_1 == 2) {
			Icon2_1.guiTexture.texture = IslandIconD;
			Text2_1.text = GlobalVars.Name2_1;
			Coin2_1.gameObject.active = true;
			CoinStatus2_1 = PlayerPrefs.GetInt("Island12CoinTotal");
			if(CoinStatus2_1 == TotalCoins) Coin2_1.guiTexture.texture = CoinComplete;
			CoinText2_1.guiText.text = CoinStatus2_1.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_2 == 2) {
			Icon2_2.guiTexture.texture = IslandIconA;
			Text2_2.text = GlobalVars.Name2_2;
			Coin2_2.gameObject.active = true;
			CoinStatus2_2 = PlayerPrefs.GetInt("Island13CoinTotal");
			if(CoinStatus2_2 == TotalCoins) Coin2_2.guiTexture.texture = CoinComplete;
			CoinText2_2.guiText.text = CoinStatus2_2.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_3 == 2) {
			Icon2_3.guiTexture.texture = IslandIconB;
			Text2_3.text = GlobalVars.Name2_3;
			Coin2_3.gameObject.active = true;
			CoinStatus2_3 = PlayerPrefs.GetInt("Island14CoinTotal");
			if(CoinStatus2_3 == TotalCoins) Coin2_3.guiTexture.texture = CoinComplete;
			CoinText2_3.guiText.text = CoinStatus2_3.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_4 == 2) {
			Icon2_4.guiTexture.texture = IslandIconC;
			Text2_4.text = GlobalVars.Name2_4;
			Coin2_4.gameObject.active = true;
			CoinStatus2_4 = PlayerPrefs.GetInt("Island15CoinTotal");
			if(CoinStatus2_4 == TotalCoins) Coin2_4.guiTexture.texture = CoinComplete;
			CoinText2_4.guiText.text = CoinStatus2_4.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_5 == 2) {
			Icon2_5.guiTexture.texture = IslandIconC;
			Text2_5.text = GlobalVars.Name2_5;
			Coin2_5.gameObject.active = true;
			CoinStatus2_5 = PlayerPrefs.GetInt("Island16CoinTotal");
			if(CoinStatus2_5 == TotalCoins) Coin2_5.guiTexture.texture = CoinComplete;
			CoinText2_5.guiText.text = CoinStatus2_5.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_6 == 2) {
			Icon2_6.guiTexture.texture = IslandIconA;
			Text2_6.text = GlobalVars.Name2_6;
			Coin2_6.gameObject.active = true;
			CoinStatus2_6 = PlayerPrefs.GetInt("Island17CoinTotal");
			if(CoinStatus2_6 == TotalCoins) Coin2_6.guiTexture.texture = CoinComplete;
			CoinText2_6.guiText.text = CoinStatus2_6.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_7 == 2) {
			Icon2_7.guiTexture.texture = IslandIconD;
			Text2_7.text = GlobalVars.Name2_7;
			Coin2_7.gameObject.active = true;
			CoinStatus2_7 = PlayerPrefs.GetInt("Island18CoinTotal");
			if(CoinStatus2_7 == TotalCoins) Coin2_7.guiTexture.texture = CoinComplete;
			CoinText2_7.guiText.text = CoinStatus2_7.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_8 == 2) {
			Icon2_8.guiTexture.texture = IslandIconB;
			Text2_8.text = GlobalVars.Name2_8;
			Coin2_8.gameObject.active = true;
			CoinStatus2_8 = PlayerPrefs.GetInt("Island19CoinTotal");
			if(CoinStatus2_8 == TotalCoins) Coin2_8.guiTexture.texture = CoinComplete;
			CoinText2_8.guiText.text = CoinStatus2_8.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status2_9 == 2) {
			Icon2_9.guiTexture.texture = IslandIconE;
			Text2_9.text = GlobalVars.Name2_9;
			Coin2_9.gameObject.active = true;
			CoinStatus2_9 = PlayerPrefs.GetInt("Island20CoinTotal");
			if(CoinStatus2_9 == TotalCoins) Coin2_9.guiTexture.texture = CoinComplete;
			CoinText2_9.guiText.text = CoinStatus2_9.ToString() + "/" + TotalCoins.ToString();
		}

		// Both arrows are restored here because Start hides both of them when the view opens on
		// the ice page.
		LeftArrowJungle.gameObject.active = true;
		RightArrowFire.gameObject.active = true;
		MapsReady = true;
	}
	
	/// <summary>
	/// Same pattern for page 3, save keys Island21 to Island30, ending by showing the fire page's
	/// left arrow.
	/// </summary>
	public virtual void FadeInFireIslands(){
		MapFireIslands.gameObject.SetActiveRecursively(true);
		
		Coin3_0.gameObject.active = false;
		Coin3_1.gameObject.active = false;
		Coin3_2.gameObject.active = false;
		Coin3_3.gameObject.active = false;
		Coin3_4.gameObject.active = false;
		Coin3_5.gameObject.active = false;
		Coin3_6.gameObject.active = false;
		Coin3_7.gameObject.active = false;
		Coin3_8.gameObject.active = false;
		Coin3_9.gameObject.active = false;
		CoinText3_0.guiText.text = string.Empty;
		CoinText3_1.guiText.text = string.Empty;
		CoinText3_2.guiText.text = string.Empty;
		CoinText3_3.guiText.text = string.Empty;
		CoinText3_4.guiText.text = string.Empty;
		CoinText3_5.guiText.text = string.Empty;
		CoinText3_6.guiText.text = string.Empty;
		CoinText3_7.guiText.text = string.Empty;
		CoinText3_8.guiText.text = string.Empty;
		CoinText3_9.guiText.text = string.Empty;
		Text3_0.guiText.font.material.color = Color.black;


		if(Status3_0 == 1) StartCoroutine(Pulse("3_0"));
		if(Status3_1 == 1) StartCoroutine(Pulse("3_1"));
		if(Status3_2 == 1) StartCoroutine(Pulse("3_2"));
		if(Status3_3 == 1) StartCoroutine(Pulse("3_3"));
		if(Status3_4 == 1) StartCoroutine(Pulse("3_4"));
		if(Status3_5 == 1) StartCoroutine(Pulse("3_5"));
		if(Status3_6 == 1) StartCoroutine(Pulse("3_6"));
		if(Status3_7 == 1) StartCoroutine(Pulse("3_7"));
		if(Status3_8 == 1) StartCoroutine(Pulse("3_8"));
		if(Status3_9 == 1) StartCoroutine(Pulse("3_9"));

		
		if(Status3_0 == 2) {
			Icon3_0.guiTexture.texture = IslandIconD;
			Text3_0.text = GlobalVars.Name3_0;
			Coin3_0.gameObject.active = true;
			CoinStatus3_0 = PlayerPrefs.GetInt("Island21CoinTotal");
			if(CoinStatus3_0 == TotalCoins) Coin3_0.guiTexture.texture = CoinComplete;
			CoinText3_0.guiText.text = CoinStatus3_0.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_1 == 2) {
			Icon3_1.guiTexture.texture = IslandIconA;
			Text3_1.text = GlobalVars.Name3_1;
			Coin3_1.gameObject.active = true;
			CoinStatus3_1 = PlayerPrefs.GetInt("Island22CoinTotal");
			if(CoinStatus3_1 == TotalCoins) Coin3_1.guiTexture.texture = CoinComplete;
			CoinText3_1.guiText.text = CoinStatus3_1.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_2 == 2) {
			Icon3_2.guiTexture.texture = IslandIconB;
			Text3_2.text = GlobalVars.Name3_2;
			Coin3_2.gameObject.active = true;
			CoinStatus3_2 = PlayerPrefs.GetInt("Island23CoinTotal");
			if(CoinStatus3_2 == TotalCoins) Coin3_2.guiTexture.texture = CoinComplete;
			CoinText3_2.guiText.text = CoinStatus3_2.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_3 == 2) {
			Icon3_3.guiTexture.texture = IslandIconC;
			Text3_3.text = GlobalVars.Name3_3;
			Coin3_3.gameObject.active = true;
			CoinStatus3_3 = PlayerPrefs.GetInt("Island24CoinTotal");
			if(CoinStatus3_3 == TotalCoins) Coin3_3.guiTexture.texture = CoinComplete;
			CoinText3_3.guiText.text = CoinStatus3_3.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_4 == 2) {
			Icon3_4.guiTexture.texture = IslandIconD;
			Text3_4.text = GlobalVars.Name3_4;
			Coin3_4.gameObject.active = true;
			CoinStatus3_4 = PlayerPrefs.GetInt("Island25CoinTotal");
			if(CoinStatus3_4 == TotalCoins) Coin3_4.guiTexture.texture = CoinComplete;
			CoinText3_4.guiText.text = CoinStatus3_4.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_5 == 2) {
			Icon3_5.guiTexture.texture = IslandIconB;
			Text3_5.text = GlobalVars.Name3_5;
			Coin3_5.gameObject.active = true;
			CoinStatus3_5 = PlayerPrefs.GetInt("Island26CoinTotal");
			if(CoinStatus3_5 == TotalCoins) Coin3_5.guiTexture.texture = CoinComplete;
			CoinText3_5.guiText.text = CoinStatus3_5.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_6 == 2) {
			Icon3_6.guiTexture.texture = IslandIconB;
			Text3_6.text = GlobalVars.Name3_6;
			Coin3_6.gameObject.active = true;
			CoinStatus3_6 = PlayerPrefs.GetInt("Island27CoinTotal");
			if(CoinStatus3_6 == TotalCoins) Coin3_6.guiTexture.texture = CoinComplete;
			CoinText3_6.guiText.text = CoinStatus3_6.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_7 == 2) {
			Icon3_7.guiTexture.texture = IslandIconA;
			Text3_7.text = GlobalVars.Name3_7;
			Coin3_7.gameObject.active = true;
			CoinStatus3_7 = PlayerPrefs.GetInt("Island28CoinTotal");
			if(CoinStatus3_7 == TotalCoins) Coin3_7.guiTexture.texture = CoinComplete;
			CoinText3_7.guiText.text = CoinStatus3_7.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_8 == 2) {
			Icon3_8.guiTexture.texture = IslandIconC;
			Text3_8.text = GlobalVars.Name3_8;
			Coin3_8.gameObject.active = true;
			CoinStatus3_8 = PlayerPrefs.GetInt("Island29CoinTotal");
			if(CoinStatus3_8 == TotalCoins) Coin3_8.guiTexture.texture = CoinComplete;
			CoinText3_8.guiText.text = CoinStatus3_8.ToString() + "/" + TotalCoins.ToString();
		}
		if(Status3_9 == 2) {
			Icon3_9.guiTexture.texture = IslandIconE;
			Text3_9.text = GlobalVars.Name3_9;
			Coin3_9.gameObject.active = true;
			CoinStatus3_9 = PlayerPrefs.GetInt("Island30CoinTotal");
			if(CoinStatus3_9 == TotalCoins) Coin3_9.guiTexture.texture = CoinComplete;
			CoinText3_9.guiText.text = CoinStatus3_9.ToString() + "/" + TotalCoins.ToString();
		}
				
		// Shows the fire page's left arrow and sets MapsReady.
		LeftArrowIce.gameObject.active = true;
		MapsReady = true;
	}
	
	
	/// <summary>
	/// Gives the unlocked icon to the island named by PulsePosition ("page_slot"). Only one line
	/// matches a given position. If GlobalVars.CurrentLevel equals the level just before that
	/// island, the swap waits one second and plays Unlocked. Otherwise it happens at once and the
	/// coroutine finishes inside StartCoroutine. Afterwards all four arrows are shown and MapsReady
	/// is set.
	/// </summary>
	public virtual IEnumerator Pulse(System.Object PulsePosition){
		// Example: after playing Icon1_2, which stores CurrentLevel 3, slot "1_3" matches
		// CurrentLevel 3 and unlocks with the delay and sound. Slot "1_0" animates only when
		// CurrentLevel is 0, the value the home button stores.
		if(PulsePosition == "1_0")if(GlobalVars.CurrentLevel == 0) {yield return new WaitForSeconds(1);Icon1_0.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_0.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_1")if(GlobalVars.CurrentLevel == 1) {yield return new WaitForSeconds(1);Icon1_1.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_1.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_2")if(GlobalVars.CurrentLevel == 2) {yield return new WaitForSeconds(1);Icon1_2.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_2.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_3")if(GlobalVars.CurrentLevel == 3) {yield return new WaitForSeconds(1);Icon1_3.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_3.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_4")if(GlobalVars.CurrentLevel == 4) {yield return new WaitForSeconds(1);Icon1_4.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_4.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_5")if(GlobalVars.CurrentLevel == 5) {yield return new WaitForSeconds(1);Icon1_5.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_5.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_6")if(GlobalVars.CurrentLevel == 6) {yield return new WaitForSeconds(1);Icon1_6.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_6.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_7")if(GlobalVars.CurrentLevel == 7) {yield return new WaitForSeconds(1);Icon1_7.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_7.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_8")if(GlobalVars.CurrentLevel == 8) {yield return new WaitForSeconds(1);Icon1_8.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_8.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "1_9")if(GlobalVars.CurrentLevel == 9) {yield return new WaitForSeconds(1);Icon1_9.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon1_9.guiTexture.texture = IconUnlocked;

		// Ice index 0 and fire index 0 match levels 10 and 20, the last islands of the maps before.
		if(PulsePosition == "2_0")if(GlobalVars.CurrentLevel == 10) {yield return new WaitForSeconds(1);Icon2_0.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_0.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_1")if(GlobalVars.CurrentLevel == 11) {yield return new WaitForSeconds(1);Icon2_1.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_1.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_2")if(GlobalVars.CurrentLevel == 12) {yield return new WaitForSeconds(1);Icon2_2.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_2.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_3")if(GlobalVars.CurrentLevel == 13) {yield return new WaitForSeconds(1);Icon2_3.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_3.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_4")if(GlobalVars.CurrentLevel == 14) {yield return new WaitForSeconds(1);Icon2_4.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_4.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_5")if(GlobalVars.CurrentLevel == 15) {yield return new WaitForSeconds(1);Icon2_5.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_5.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_6")if(GlobalVars.CurrentLevel == 16) {yield return new WaitForSeconds(1);Icon2_6.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_6.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_7")if(GlobalVars.CurrentLevel == 17) {yield return new WaitForSeconds(1);Icon2_7.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_7.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_8")if(GlobalVars.CurrentLevel == 18) {yield return new WaitForSeconds(1);Icon2_8.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_8.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "2_9")if(GlobalVars.CurrentLevel == 19) {yield return new WaitForSeconds(1);Icon2_9.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon2_9.guiTexture.texture = IconUnlocked;

		if(PulsePosition == "3_0")if(GlobalVars.CurrentLevel == 20) {yield return new WaitForSeconds(1);Icon3_0.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_0.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_1")if(GlobalVars.CurrentLevel == 21) {yield return new WaitForSeconds(1);Icon3_1.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_1.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_2")if(GlobalVars.CurrentLevel == 22) {yield return new WaitForSeconds(1);Icon3_2.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_2.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_3")if(GlobalVars.CurrentLevel == 23) {yield return new WaitForSeconds(1);Icon3_3.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_3.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_4")if(GlobalVars.CurrentLevel == 24) {yield return new WaitForSeconds(1);Icon3_4.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_4.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_5")if(GlobalVars.CurrentLevel == 25) {yield return new WaitForSeconds(1);Icon3_5.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_5.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_6")if(GlobalVars.CurrentLevel == 26) {yield return new WaitForSeconds(1);Icon3_6.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_6.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_7")if(GlobalVars.CurrentLevel == 27) {yield return new WaitForSeconds(1);Icon3_7.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_7.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_8")if(GlobalVars.CurrentLevel == 28) {yield return new WaitForSeconds(1);Icon3_8.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_8.guiTexture.texture = IconUnlocked;
		if(PulsePosition == "3_9")if(GlobalVars.CurrentLevel == 29) {yield return new WaitForSeconds(1);Icon3_9.guiTexture.texture = IconUnlocked; audio.PlayOneShot(Unlocked);}else Icon3_9.guiTexture.texture = IconUnlocked;

		// All four arrows are shown here regardless of the page in view. Any pending Pulse
		// therefore also re-enables arrows hidden by Start.
		RightArrowIce.gameObject.active = true;
		LeftArrowJungle.gameObject.active = true;
		RightArrowFire.gameObject.active = true;
		LeftArrowIce.gameObject.active = true;
		
				
		MapsReady = true;
		
	}
	
	/// <summary>
	/// Blocks other input, shows the pressed texture and Ding, waits 0.2 seconds, opens
	/// Social.ShowAchievementsUI, and after another 0.8 seconds restores the normal texture and
	/// clears ButtonClicked.
	/// </summary>
	public virtual IEnumerator LoadGameCenter(){
		ButtonClicked = true;
		GameCenterButton.guiTexture.texture = GameCenterButtonPressed;
		audio.PlayOneShot(Ding);
		yield return new WaitForSeconds(0.2f);
		Social.ShowAchievementsUI();
		yield return new WaitForSeconds(0.8f);
		GameCenterButton.guiTexture.texture = GameCenterButtonNormal;
		ButtonClicked = false;
	}
	
	/// <summary>
	/// OnGUI can run several times in one frame, once per GUI event, and Input.GetMouseButtonDown
	/// stays true for that whole frame. Each handler therefore checks and then sets ButtonClicked,
	/// so its action starts only once per press.
	/// </summary>
	public virtual void OnGUI (){
		// Clicked is the element under the pointer, or empty over empty space.
		if(test.HitTest(Input.mousePosition) != null) Clicked = test.HitTest(Input.mousePosition).name;
		else Clicked = string.Empty;
		// LoadGameCenter sets ButtonClicked itself, before its first yield, so later OnGUI calls
		// in the same frame skip this.
		if(Input.GetMouseButtonDown (0) && Clicked == "GameCenterButton" && !ButtonClicked) StartCoroutine(LoadGameCenter());
		
		// "Buy" and "BuyStrip" are the lite purchase elements. Either opens the purchase page
		// through Application.OpenURL.
		if(Input.GetMouseButtonDown (0)) if((Clicked ==  "Buy") || (Clicked ==  "BuyStrip")) if(!ButtonClicked){
		ButtonClicked = true;
		Application.OpenURL("http://appstore.example/app/id000000000");
		}
		// Stores CurrentLevel 0 before going home, so a later visit opens the jungle page and
		// Pulse treats slot 1_0 as the newly reached island.
		if(Input.GetMouseButtonDown (0) && Clicked ==  "HomeButton" && !ButtonClicked){
			ButtonClicked = true;
			GlobalVars.CurrentLevel = 0;
			HomeButton.guiTexture.texture = HomeButtonPressed;
			StartCoroutine(LoadHome());
		}
		// The arrow element names map to slides. "MapJungleRight" brings in ice from the right,
		// "MapIceRight" brings in fire, "MapIceLeft" brings jungle back, and "MapFireLeft" brings
		// ice back.
		if(Input.GetMouseButtonDown (0) && (Clicked == "MapJungleRight") && !ButtonClicked) {
			ButtonClicked = true;
			StartCoroutine(SlideLeft("Ice"));
		}
		if(Input.GetMouseButtonDown (0) && (Clicked == "MapIceRight") && !ButtonClicked){
			ButtonClicked = true;
			StartCoroutine(SlideLeft("Fire"));
		}
		if(Input.GetMouseButtonDown (0) && (Clicked == "MapIceLeft") && !ButtonClicked) {
			ButtonClicked = true;
			StartCoroutine(SlideRight("Jungle"));
		}
		if(Input.GetMouseButtonDown (0) && (Clicked == "MapFireLeft") && !ButtonClicked){
			ButtonClicked = true;
			StartCoroutine(SlideRight("Ice"));
		}

		//jungle islands
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-0"  && Status1_0 != 0 && !ButtonClicked){
			// An icon whose status is not 0 accepts the click. The click shows the check mark,
			// stores the level number and loads the matching scene. Status 0 clicks are ignored,
			// which is how locked and lite-only islands stay closed.
			ButtonClicked = true;
			Icon1_0.guiTexture.texture = CheckMark;
			// Levels count from 1: page m, slot i stores (m-1)*10+i+1, so "Icon1-0" is level 1 and
			// "Icon3-9" is level 30. Start uses this value to choose the page on return, and Pulse
			// uses it to pick the island to animate.
			GlobalVars.CurrentLevel = 1;
			StartCoroutine(LoadLevel("1-0"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-1"  && Status1_1 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_1.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 2;
			StartCoroutine(LoadLevel("1-1"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-2"  && Status1_2 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_2.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 3;
			StartCoroutine(LoadLevel("1-2"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-3"  && Status1_3 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_3.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 4;
			StartCoroutine(LoadLevel("1-3"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-4"  && Status1_4 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_4.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 5;
			StartCoroutine(LoadLevel("1-4"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-5"  && Status1_5 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_5.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 6;
			StartCoroutine(LoadLevel("1-5"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-6"  && Status1_6 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_6.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 7;
			StartCoroutine(LoadLevel("1-6"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-7"  && Status1_7 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_7.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 8;
			StartCoroutine(LoadLevel("1-7"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-8"  && Status1_8 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_8.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 9;
			StartCoroutine(LoadLevel("1-8"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon1-9"  && Status1_9 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon1_9.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 10;
			StartCoroutine(LoadLevel("1-9"));
		}

		//ice islands
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-0" && Status2_0 == 1 && !ButtonClicked){
			// Slot 0 of the ice page loads "Group2Intro" while its status is 1 and scene "2-0"
			// once its status is 2. Both set level 11.
			ButtonClicked = true;
			Icon2_0.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 11;
			StartCoroutine(LoadLevel("Group2Intro"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-0" && Status2_0 == 2 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_0.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 11;
			StartCoroutine(LoadLevel("2-0"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-1" && Status2_1 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_1.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 12;
			StartCoroutine(LoadLevel("2-1"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-2" && Status2_2 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_2.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 13;
			StartCoroutine(LoadLevel("2-2"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-3" && Status2_3 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_3.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 14;
			StartCoroutine(LoadLevel("2-3"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-4" && Status2_4 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_4.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 15;
			StartCoroutine(LoadLevel("2-4"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-5" && Status2_5 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_5.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 16;
			StartCoroutine(LoadLevel("2-5"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-6" && Status2_6 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_6.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 17;
			StartCoroutine(LoadLevel("2-6"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-7" && Status2_7 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_7.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 18;
			StartCoroutine(LoadLevel("2-7"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-8" && Status2_8 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_8.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 19;
			StartCoroutine(LoadLevel("2-8"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon2-9" && Status2_9 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon2_9.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 20;
			StartCoroutine(LoadLevel("2-9"));
		}

		//fire islands
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-0" && Status3_0 == 1 && !ButtonClicked){
			// Slot 0 of the fire page loads "Group3Intro" at status 1 and "3-0" at status 2, both
			// with level 21.
			ButtonClicked = true;
			Icon3_0.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 21;
			StartCoroutine(LoadLevel("Group3Intro"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-0" && Status3_0 == 2 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_0.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 21;
			StartCoroutine(LoadLevel("3-0"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-1" && Status3_1 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_1.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 22;
			StartCoroutine(LoadLevel("3-1"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-2" && Status3_2 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_2.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 23;
			StartCoroutine(LoadLevel("3-2"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-3" && Status3_3 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_3.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 24;
			StartCoroutine(LoadLevel("3-3"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-4" && Status3_4 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_4.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 25;
			StartCoroutine(LoadLevel("3-4"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-5" && Status3_5 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_5.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 26;
			StartCoroutine(LoadLevel("3-5"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-6" && Status3_6 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_6.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 27;
			StartCoroutine(LoadLevel("3-6"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-7" && Status3_7 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_7.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 28;
			StartCoroutine(LoadLevel("3-7"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-8" && Status3_8 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_8.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 29;
			StartCoroutine(LoadLevel("3-8"));
		}
		if(Input.GetMouseButtonDown (0) && Clicked ==  "Icon3-9" && Status3_9 != 0 && !ButtonClicked){
			ButtonClicked = true;
			Icon3_9.guiTexture.texture = CheckMark;
			GlobalVars.CurrentLevel = 30;
			StartCoroutine(LoadLevel("3-9"));
		}
		

		
		
	}
	
	/// <summary>
	/// Reads the first touch to detect horizontal swipes. Began records the start, Moved updates
	/// the distance, and the rest runs only for Moved or Ended phases. If the distance exceeds
	/// MinimumSwipe, the direction and CurrentMap pick one slide.
	/// </summary>
	public virtual void Update ()
	{
			// Swipes are ignored until a FadeIn method or Pulse sets MapsReady, and while any
			// clicked action holds ButtonClicked.
			if((!MapsReady) || (ButtonClicked)){
				return;
			}
		
			// Every new touch resets SwipeDistance to 0, so a distance left over from an earlier
			// swipe can't trigger a slide.
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
			StartPos = Input.GetTouch(0).position;
			SwipeDistance = 0;
			}
			
			// The distance is measured from StartPos in a straight line. A 120-pixel right and
			// 90-pixel up drag measures 150, which does not exceed MinimumSwipe.
			if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved)
			{
					touchDeltaPosition = Input.GetTouch(0).deltaPosition;
					// A swipe is measured from where its finger went down to where it is now.
					SwipeDistance = (Input.GetTouch(0).position - StartPos).magnitude;
			}
			
			// The touchCount test comes first, so GetTouch(0) is never called without a touch.
			// Touches in the Moved phase skip this block and are judged during the drag. Ended
			// touches are judged once on release, and Began, Stationary and Canceled touches
			// return.
			if(Input.touchCount <= 0 || Input.GetTouch(0).phase != TouchPhase.Moved)
			{
					if(Input.touchCount <= 0)
					{
							return;
					}
					if(Input.GetTouch(0).phase != TouchPhase.Ended)
					{   
							return;
					}
			}
			
			// On Ended frames SwipeDistance still holds the value from the last Moved frame, so
			// the release position decides only the direction.
			EndPos = Input.GetTouch(0).position;
			
			// A finger moving right brings back the page to the left (ice to jungle, fire to ice).
			// A finger moving left brings in the page to the right (jungle to ice, ice to fire).
			// No slide goes right from page 1 or left from page 3.
			if(SwipeDistance > MinimumSwipe && !ButtonClicked){
				// A started slide sets MapMoving before its first yield. CurrentMap changes only
				// when the slide ends, so at most one of these four lines fires per touch frame.
				if(EndPos.x > StartPos.x && CurrentMap == 2 && !MapMoving) StartCoroutine(SlideRight("Jungle"));
				if(EndPos.x > StartPos.x && CurrentMap == 3 && !MapMoving) StartCoroutine(SlideRight("Ice"));
				if(EndPos.x < StartPos.x && CurrentMap == 1 && !MapMoving) StartCoroutine(SlideLeft("Ice"));
				if(EndPos.x < StartPos.x && CurrentMap == 2 && !MapMoving) StartCoroutine(SlideLeft("Fire"));
			}
	}
}
