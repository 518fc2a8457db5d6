/*
 * Runs the time-up screen. ShowTimesUp reveals it once and freezes play through the pause button
 * and global flags. It then staggers slide-ins for the time-up sign, leaves, tip and retry sign.
 * While GlobalVars.TimeUp is set, Update hit-tests the pointer and sends clicks to retry the
 * scene, open the map or go home. Each exit plays a ding, drops the loading sign frame by frame
 * and then loads a scene. The GUILayer for the hit tests is assigned in Main, which has to run
 * before Update handles input.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GUITimesUp : MonoBehaviour
{
    /// <summary>
    /// Hidden makes ShowTimesUp a one-shot: it is cleared on the first show, and nothing in this
    /// class sets it back.
    /// </summary>
    public GUITimesUp()
    {
        Hidden = true;
    }
    
    public virtual IEnumerator Pulse()
    {
        TimeUpIcon.guiTexture.color = new Color(1, 1, 1, 1);
        // The icon whitens and shrinks by 0.01 per axis for 0.05 s. It then returns to the grey
        // tint and gets the same 0.01 back, so its scale ends where it began.
        TimeUpIcon.transform.localScale = TimeUpIcon.transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);
        yield return new WaitForSeconds(0.05f);
        TimeUpIcon.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1);
        TimeUpIcon.transform.localScale = TimeUpIcon.transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
    }

    public virtual IEnumerator LeavesSlider(object target)
    {
        // Animate passes LeavesLeft, which takes this branch: ten steps of 0.1 raise both leaf
        // graphics by 1.0, from -1 to 0 after Start has placed them.
        if (RuntimeServices.EqualityOperator(target, LeavesLeft))
        {
            i = 0;
            while (i <= 9)
            {
                var leftPosition = LeavesLeft.transform.position;
                leftPosition.y += 0.1f;
                LeavesLeft.transform.position = leftPosition;
                var rightPosition = LeavesRight.transform.position;
                rightPosition.y += 0.1f;
                LeavesRight.transform.position = rightPosition;
                yield return new WaitForSeconds(0.01f);
                i++;
            }
        }
        else
        {
            // Any other target moves only the right leaves, 20 steps of 0.05, the same 1.0 in
            // total.
            i2 = 0;
            while (i2 <= 19)
            {
                var rightPosition = LeavesRight.transform.position;
                rightPosition.y += 0.05f;
                LeavesRight.transform.position = rightPosition;
                yield return new WaitForSeconds(0.01f);
                i2++;
            }
        }
    }
    
    public virtual IEnumerator SlideUp(object target)
    {
        // Each sign has its own counter, so SlideUp runs for different signs can overlap without
        // disturbing each other's step count. Ten steps of 0.1 take a sign from -1 to 0.
        if (RuntimeServices.EqualityOperator(target, TimeUpSign))
        {
            i3 = 0;
            while (i3 <= 9)
            {
                var position = TimeUpSign.transform.position;
                position.y += 0.1f;
                TimeUpSign.transform.position = position;
                yield return typeof(WaitForEndOfFrame);
                i3++;
            }
        }

        if (RuntimeServices.EqualityOperator(target, TipSign))
        {
            // Random.Range with ints excludes the maximum, so the index stays inside HintLine,
            // which needs at least one entry.
            TipText.text = GlobalVars.HintLine[UnityEngine.Random.Range(0, GlobalVars.HintLine.Length)]
                .ToString();
            i4 = 0;
            while (i4 <= 9)
            {
                var position = TipSign.transform.position;
                position.y += 0.1f;
                TipSign.transform.position = position;
                yield return typeof(WaitForEndOfFrame);
                i4++;
            }
        }

        if (RuntimeServices.EqualityOperator(target, RetrySign))
        {
            i5 = 0;
            while (i5 <= 9)
            {
                var position = RetrySign.transform.position;
                position.y += 0.1f;
                RetrySign.transform.position = position;
                yield return typeof(WaitForEndOfFrame);
                i5++;
            }
        }
    }
    
    public virtual IEnumerator Animate()
    {
        // The order is: hide the joystick and silence the ball, fade the pause graphics to alpha 0
        // and start Pause, then bring the signs in 0.5 s apart. The time-up sign comes at 0 s, the
        // icon pulse and leaves at 0.5 s, the tip at 1.0 s and the retry sign at 1.5 s.
        if (GlobalVars.UseJoy)
        {
            JoyStick.gameObject.SetActiveRecursively(false);
        }

        PlayerBall.audio.Stop();
        PauseButton.PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.PauseTarget.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.StartCoroutine(PauseButton.Pause());
        AudioListener.volume = 1;
        GlobalVars.GamePaused = true;
        // The home and map buttons are placed on screen at y 0 and 0.5 directly, without sliding.
        var homePosition = HomeButton.transform.position;
        homePosition.y = 0;
        HomeButton.transform.position = homePosition;
        var mapPosition = MapButton.transform.position;
        mapPosition.y = 0.5f;
        MapButton.transform.position = mapPosition;
        StartCoroutine(SlideUp(TimeUpSign));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(Pulse());
        StartCoroutine(LeavesSlider(LeavesLeft));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(SlideUp(TipSign));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(SlideUp(RetrySign));
    }
    
    public virtual void Start()
    {
        // This is cleared so that the first retry click in Update is accepted.
        GlobalVars.TimeUpButton = false;
        // Every animated part starts at y -1, the value to which SlideUp and LeavesSlider add
        // their total of 1.0.
        var timeUpPosition = TimeUpSign.transform.position;
        timeUpPosition.y = -1;
        TimeUpSign.transform.position = timeUpPosition;
        var tipPosition = TipSign.transform.position;
        tipPosition.y = -1;
        TipSign.transform.position = tipPosition;
        var retryPosition = RetrySign.transform.position;
        retryPosition.y = -1;
        RetrySign.transform.position = retryPosition;
        var leftPosition = LeavesLeft.transform.position;
        leftPosition.y = -1;
        LeavesLeft.transform.position = leftPosition;
        var rightPosition = LeavesRight.transform.position;
        rightPosition.y = -1;
        LeavesRight.transform.position = rightPosition;
        gameObject.SetActiveRecursively(false);
    }
    
    public virtual void ShowTimesUp()
    {
        // A second call, or a call after GlobalVars.GameOver is set, does nothing.
        if (Hidden && !GlobalVars.GameOver)
        {
            gameObject.active = true;
            gameObject.SetActiveRecursively(true);
            Hidden = false;
            audio.PlayOneShot(MarimbaTimeUp);
            StartCoroutine(Animate());
        }
    }
    
    public virtual IEnumerator Load()
    {
        audio.PlayOneShot(Ding);
        yield return new WaitForSeconds(0.3f);
        IslandName.text = string.Empty;
        LoadingSign.gameObject.SetActiveRecursively(true);
        // The sign is lowered 0.05 per frame until its y drops below 0. Starting from y 1 this
        // takes about 20 frames, and then the current scene reloads.
        while (LoadingSign.transform.position.y >= 0)
        {
            var position = LoadingSign.transform.position;
            position.y -= 0.05f;
            LoadingSign.transform.position = position;
            yield return typeof(WaitForEndOfFrame);
        }

        Application.LoadLevel(Application.loadedLevel);
    }
    
    public virtual IEnumerator ButtonLoadMap()
    {
        audio.PlayOneShot(Ding);
        // Same flow as Load, but with a 0.2 s delay, and it ends in the scene named MapScene.
        yield return new WaitForSeconds(0.2f);
        IslandName.text = string.Empty;
        LoadingSign.gameObject.SetActiveRecursively(true);
        while (LoadingSign.transform.position.y >= 0)
        {
            var position = LoadingSign.transform.position;
            position.y -= 0.05f;
            LoadingSign.transform.position = position;
            yield return typeof(WaitForEndOfFrame);
        }

        Application.LoadLevel("MapScene");
    }
    
    public virtual IEnumerator ButtonLoadHome()
    {
        audio.PlayOneShot(Ding);
        // Same drop as ButtonLoadMap; only the target scene, GameStart, differs.
        yield return new WaitForSeconds(0.2f);
        IslandName.text = string.Empty;
        LoadingSign.gameObject.SetActiveRecursively(true);
        while (LoadingSign.transform.position.y >= 0)
        {
            var position = LoadingSign.transform.position;
            position.y -= 0.05f;
            LoadingSign.transform.position = position;
            yield return typeof(WaitForEndOfFrame);
        }

        Application.LoadLevel("GameStart");
    }
    
    public virtual void Update()
    {
        if (!GlobalVars.TimeUp)
        {
            return;
        }

        if (null != test.HitTest(Input.mousePosition))
        {
            hoveredName = test.HitTest(Input.mousePosition).name;
        }
        else
        {
            hoveredName = string.Empty;
        }

        // TimeUpButton latches after the first retry click, so more clicks during the loading drop
        // do not start Load again.
        if (Input.GetMouseButtonDown(0)
            && RuntimeServices.EqualityOperator(hoveredName, "GUI-iOS-RetrySign") && !GlobalVars.TimeUpButton)
        {
            GlobalVars.TimeUpButton = true;
            GlobalVars.LevelGetReady = true;
            // The level's time and diamond figures are copied into the per-attempt arrays before
            // the reload. Time is indexed by CurrentLevel, but diamonds by the loaded scene index.
            GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = GlobalVars.TimeRemaining[GlobalVars.CurrentLevel];
            GlobalVars.DiamondsRemainingThisLevel[Application.loadedLevel] = GlobalVars.DiamondsRemaining[Application.loadedLevel];
            RetrySignArrow.guiTexture.texture = RetrySignArrowOver;
            StartCoroutine(Load());
        }

        // Home and map share ButtonPressed, so whichever is clicked first blocks the other.
        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "RetryHomeButton") && !ButtonPressed
        )
        {
            ButtonPressed = true;
            HomeButton.guiTexture.texture = HomeButtonPressed;
            StartCoroutine(ButtonLoadHome());
        }

        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "RetryMapButton") && !ButtonPressed
        )
        {
            ButtonPressed = true;
            MapButton.guiTexture.texture = MapButtonPressed;
            StartCoroutine(ButtonLoadMap());
        }
    }
    
    public virtual void Main()
    {
        // Within this class only Main assigns test, which Update dereferences on every call once
        // TimeUp is set.
        test = (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
    }
    
    public Transform JoyStick;
    
    public Transform LeavesLeft;
    
    public Transform LeavesRight;
    
    public Transform TimeUpSign;
    
    public Transform TimeUpIcon;
    
    public Transform TipSign;
    
    public Transform RetrySign;
    
    public Transform RetrySignArrow;
    
    public Texture2D RetrySignArrowOver;
    
    public GUIText TipText;
    
    public GUIText IslandName;
    
    public Transform LoadingSign;
    
    public Transform PlayerBall;
    
    public AudioClip MarimbaTimeUp;
    
    public AudioClip Ding;
    
    public Transform HomeButton;
    
    public Texture2D HomeButtonPressed;
    
    public Transform MapButton;
    
    public Texture2D MapButtonPressed;
    
    public GUIPauseButton PauseButton;

    /// <summary>
    /// Each animation loop has its own counter, so coroutines running at the same time do not share
    /// a step count.
    /// </summary>
    int i;
    
    int i2;
    
    int i3;

    int i4;
    
    int i5;

    string hoveredName;
    
    bool Hidden;
    
    GUILayer test;
    
    bool ButtonPressed;
}
