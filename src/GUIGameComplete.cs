/*
 * Runs the end-of-game screen. Start sets the water material for level 20 or 30, saves the
 * completion flag and shows the score. It then places the leaves and signs off screen and starts
 * coroutines that slide them in and cycle the board messages. OnGUI hit-tests the pointer through
 * the GUILayer in test, which only Main assigns, so Main must run before OnGUI. A Home or Map
 * press swaps that button's texture and runs PlayDing, which plays a sound, lowers LoadingSign and
 * loads the next scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUIGameComplete : MonoBehaviour {

	public bool QuitButton; //Used to avoid button double press
	
	public Transform LoadingSign;
	
	public Transform Water;
	public Material MagmaMat;
	public Material IceMat;

	public Transform MapButton;
	public Transform HomeButton;
	public Texture2D MapPressed;
	public Texture2D HomePressed;
	
	public Transform LeavesTL;
	public Transform LeavesTR;
	public Transform LeavesBL;
	public Transform LeavesBR;
	
	public AudioClip Ding;
	
	public Transform SignLeavesLeft;
	public Transform SignLeavesRight;
	public Transform CompleteSign;
	public Transform TotalSign;
	public Transform CompleteBoard;
	public GUIText TextTitle;
	public GUIText TextLine1;
	public GUIText TextLine2;
	public GUIText TextLine3;
	public GUIText TallyText; 
	
	int i;
	int i1;
	int i2;
	int i3;
	int i4;

	int l;
	

	string n;
	
	int n3;
	
	/// <summary>
	/// Three sets of four lines. BoardNews shows set 2, then set 3, then set 1, each for 7 seconds.
	/// </summary>
	string T11 = "YOU MADE IT TO THE LAST ISLAND!";
	string T12 = "STAY TUNED FOR MORE FEATURES AND";
	string T13 = "GREAT UPDATES COMING SOON";
	string T14 = "TO THE APP STORE!";
	string T21 = "WE HOPE YOU HAD FUN!";
	string T22 = "WE WOULD LOVE TO HEAR YOUR FEEDBACK.";
	string T23 = "PLEASE BE KIND: REVIEW US AND HELP";
	string T24 = "SPREAD THE WORD!";
	string T31 = "THANKS FOR PLAYING!";
	string T32 = "A HUGE THANK YOU FROM EVERYONE AT.";
	string T33 = "EXAMPLE FUN WORKS.";
	string T34 = "DON'T FORGET THE GOLD COIN CHALLENGES!";
	 
	GUILayer test;
	 
	public virtual IEnumerator Start () {
	
	
	// Turn the right water on
	if (GlobalVars.CurrentLevel==20) {
	Water.renderer.material = IceMat;
	} //CurrentLevel == 20
	
	if (GlobalVars.CurrentLevel==30) {
	Water.renderer.material = MagmaMat;
	} //CurrentLevel == 30
	
	
	
	PlayerPrefs.SetInt("CompletedEveryIsland", 1); 
	AudioListener.volume = 1;
	
	
	TallyText.text = ("TOTAL " + GlobalVars.PlayerScore);
	
	
	
	//Starting off screen
	LeavesTL.position += new Vector3(-1, 0, 0); 
	// Each leaf moves 1 unit out on both axes. LeavesAppear then moves it 20 × 0.05 = 1 unit back,
	// so it ends where the scene placed it.
	LeavesTL.position += new Vector3(0, 1, 0); 
	
	LeavesTR.position += new Vector3(1, 0, 0); 
	LeavesTR.position += new Vector3(0, 1, 0); 
	
	LeavesBL.position += new Vector3(-1, 0, 0); 
	LeavesBL.position += new Vector3(0, -1, 0); 
	
	LeavesBR.position += new Vector3(1, 0, 0); 
	LeavesBR.position += new Vector3(0, -1, 0); 
		
	// SlideUp raises each sign 20 × 0.05 = 1 unit, so each one finishes at y = 0.
	CompleteSign.position = new Vector3(CompleteSign.position.x, -1, CompleteSign.position.z);
	CompleteBoard.position = new Vector3(CompleteBoard.position.x, -1, CompleteBoard.position.z);
	TotalSign.position = new Vector3(TotalSign.position.x, -1, TotalSign.position.z);
	
	// These two run alongside Start, which then waits so that the three signs start rising 0.5
	// seconds apart.
	StartCoroutine (LeavesAppear());
	StartCoroutine (BoardNews());
	
	StartCoroutine (SlideUp(CompleteSign));
	
	yield return new WaitForSeconds (0.5f);
	StartCoroutine (SlideUp(CompleteBoard));
	
	yield return new WaitForSeconds (0.5f);
	StartCoroutine (SlideUp(TotalSign));
	 	
	} //Start
	 
	//slideUp
	public virtual IEnumerator SlideUp (object target)	 
	{
	
	// The target is compared with the three sign fields. Any other object matches no branch, and
	// the coroutine ends at once. Each sign has its own counter, so overlapping slides never share
	// a loop variable.
	if(target == CompleteSign) //CompleteSign
	{
	for (i1=0; i1 <=19; i1++) {
	CompleteSign.transform.position += new Vector3(0, 0.05f, 0);
	yield return null;	
	} //for
	} //CompleteSign
	
	if(target == CompleteBoard) //CompleteBoard
	{
	for (i2=0; i2 <=19; i2++) {
	CompleteBoard.transform.position += new Vector3(0, 0.05f, 0);
	yield return null;	
	} //for
	} //Complete Board
	
	if(target == TotalSign) //TotalSign
	{
	for (i3=0; i3 <=19; i3++) {
	TotalSign.transform.position += new Vector3(0, 0.05f, 0);
	yield return null;	
	} //for
	} //TotalSign

	 
	} //slideUp
	 
	 
	public virtual IEnumerator BoardNews ()	 
	{
	// 51 passes of 21 seconds each, about 18 minutes. After that the board stays on set 1.
	for (i=0; i <=50; i++) {
	 
	yield return new WaitForSeconds (7);
	
	TextTitle.text = T21;
	TextLine1.text = T22;
	TextLine2.text = T23;
	TextLine3.text = T24;
	
	yield return new WaitForSeconds (7);
	
	TextTitle.text = T31;
	TextLine1.text = T32;
	TextLine2.text = T33;
	TextLine3.text = T34;
	
	yield return new WaitForSeconds (7);
	
	TextTitle.text = T11;
	TextLine1.text = T12;
	TextLine2.text = T13;
	TextLine3.text = T14; 
	}

	} //BoardNews
	
	
	//leavesAppear
	public virtual IEnumerator LeavesAppear ()	 
	{
	 
	// 20 iterations, each yielding one frame, so the leaves arrive after 20 frames.
	for (l=0; l <=19; l++) {
	
	//0.05 toward the middle	
	LeavesTL.position += new Vector3(0.05f, 0, 0);
	LeavesTL.position += new Vector3(0, -0.05f, 0);
	
	LeavesTR.position += new Vector3(-0.05f, 0, 0);
	LeavesTR.position += new Vector3(0, -0.05f, 0);
	
	LeavesBL.position += new Vector3(0.05f, 0, 0);
	LeavesBL.position += new Vector3(0, 0.05f, 0);
	
	LeavesBR.position += new Vector3(-0.05f, 0, 0);
	LeavesBR.position += new Vector3(0, 0.05f, 0);

	yield return null;	
	} //for
	
	} //leavesAppear
	 
	 
	/// <summary>
	/// Level true loads scene index 0; false loads the scene named MapScene.
	/// </summary>
	public virtual IEnumerator PlayDing (bool Level)	 
	{
	
	audio.PlayOneShot (Ding);
	
	// This local n3 hides the field of the same name. LoadingSign drops 1 unit over 20 frames.
	for (int n3=0; n3 <=19; n3++) {
	LoadingSign.position += new Vector3(0, -0.05f, 0);
	yield return null;	
	} //for
		
	yield return new WaitForSeconds (0.5f);
	
	if (Level) Application.LoadLevel (0); else Application.LoadLevel ("MapScene");

	} //PlayDing
	
	
	
	public virtual void OnGUI()
	{

	// n is the element under the pointer, or empty over empty space.
	if (test.HitTest(Input.mousePosition) != null) n = test.HitTest(Input.mousePosition).name;
	else n = string.Empty;

	
	// GetMouseButtonDown is only true in the frame of the click. QuitButton shuts out both buttons
	// once either one has been pressed.
	if(Input.GetMouseButtonDown(0) && n == "PauseHomeButton" && !QuitButton)
		{
			// Set before PlayDing starts, so that clicks in later frames cannot start a second
			// scene load.
			QuitButton = true;
			HomeButton.guiTexture.texture = HomePressed;
			StartCoroutine(PlayDing(true));
		}

	if(Input.GetMouseButtonDown(0) && n == "PauseMapButton" && !QuitButton)
		{
			QuitButton = true;
			MapButton.guiTexture.texture = MapPressed;
			StartCoroutine(PlayDing(false));
		}

			
	} //OnGUI
	

	public virtual void Main () { 
	// OnGUI calls HitTest on this layer, so this has to run before the first OnGUI.
	test= (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
	} //Main

	} //GUIGameComplete
