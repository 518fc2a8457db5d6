/*
 * Runs the game over panel. Start parks the signs, icons and leaves at y = -1 and deactivates the
 * object, and ShowGameOver reactivates it and starts Slide. Slide pauses play, raises the header
 * and total signs through SlideUp coroutines, then starts TallyScores. TallyScores recounts the
 * level's diamonds and bonus gems into GlobalVars.PlayerScore while Pulse flashes each icon, and
 * finally raises the retry sign. While GlobalVars.GameOver is set, Update hit-tests the pointer
 * through the GUILayer that Main stores in test and starts Retry, ButtonLoadHome or ButtonLoadMap,
 * each of which drops the loading sign and then loads a scene.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GUIGameOver : MonoBehaviour
{
    public Transform JoyStick;
    public Transform HomeButton;

    public Texture2D HomeButtonPressed;

    public Transform MapButton;

    public Texture2D MapButtonPressed;

    public Texture2D IslandGroup2Bonus;

    public Texture2D IslandGroup3Bonus;

    public GUIPauseButton PauseButton;

    public Transform GameOverSign;

    public Transform SkullAndCrossbones;

    public Transform LeavesLeft;

    public Transform LeavesRight;

    public Transform TotalSign;

    public Transform DiamondsSign;

    public Transform DiamondIcon;

    public Transform BonusesSign;

    public Transform BonusesIcon;

    public Transform RetrySign;

    public Transform RetrySignArrow;

    public Texture2D RetrySignArrowOver;

    public AudioClip Ding;

    public Transform LoadingSign;

    public GUIText IslandName;

    public Transform PlayerBall;

    public GUIText DiamondsText;

    public GUIText BonusesText;

    public GUIText TotalText;

    public AudioClip Bleep;

    public AudioClip MarimbaGameOver;

    /// <summary>
    /// Shared by the home and map buttons, and never cleared here, so only the first of those two
    /// clicks starts a scene load.
    /// </summary>
    private bool ButtonPressed;

    /// <summary>
    /// i1 to i7 are the loop counters of the SlideUp branches and i9 and i10 those of the tally
    /// loops. Because they are fields, each branch needs its own counter so that slides of
    /// different targets can run at once.
    /// </summary>
    private int i1;

    private int i2;

    private int i3;

    private int i4;

    private int i5;

    private int i6;

    private int i7;

    private int i8;

    private int i9;

    private int i10;

    private string n;

    /// <summary>
    /// Copy of the level's diamond count taken before the global is zeroed. It bounds the recount
    /// loop in TallyScores.
    /// </summary>
    private int DiamondsToTally;

    private int EmeraldsToTally;

    /// <summary>
    /// Starts true and only ShowGameOver sets it to false, so the panel's sequence can start once
    /// per scene load.
    /// </summary>
    private bool Hidden = true;

    /// <summary>
    /// Filled in Main from the main camera. Update reads it for hit tests, so Main must have run
    /// before GlobalVars.GameOver becomes true.
    /// </summary>
    private GUILayer test;

    public virtual void Start()
    {
        // Each transform is lowered to y = -1 so that SlideUp's ten steps of 0.1 end exactly at y
        // = 0.
        var position = GameOverSign.transform.position;
        position.y = -1;
        GameOverSign.transform.position = position;
        position = SkullAndCrossbones.transform.position;
        position.y = -1;
        SkullAndCrossbones.transform.position = position;
        position = LeavesLeft.transform.position;
        position.y = -1;
        LeavesLeft.transform.position = position;
        position = LeavesRight.transform.position;
        position.y = -1;
        LeavesRight.transform.position = position;
        position = TotalSign.transform.position;
        position.y = -1;
        TotalSign.transform.position = position;
        position = DiamondsSign.transform.position;
        position.y = -1;
        DiamondsSign.transform.position = position;
        position = DiamondIcon.transform.position;
        position.y = -1;
        DiamondIcon.transform.position = position;
        position = BonusesSign.transform.position;
        position.y = -1;
        BonusesSign.transform.position = position;
        position = BonusesIcon.transform.position;
        position.y = -1;
        BonusesIcon.transform.position = position;
        position = RetrySign.transform.position;
        position.y = -1;
        RetrySign.transform.position = position;
        Hidden = true;
        // The bonus icon texture depends on the level band. For example, level 15 gets
        // IslandGroup2Bonus and level 25 gets IslandGroup3Bonus. Levels below 11 or above 30 keep
        // whatever texture the icon already has.
        if (GlobalVars.CurrentLevel >= 11 && GlobalVars.CurrentLevel <= 20)
            BonusesIcon.guiTexture.texture = IslandGroup2Bonus;

        if (GlobalVars.CurrentLevel >= 21 && GlobalVars.CurrentLevel <= 30)
            BonusesIcon.guiTexture.texture = IslandGroup3Bonus;

        // Deactivating the whole object keeps the panel invisible until ShowGameOver turns it back
        // on.
        gameObject.SetActiveRecursively(false);
    }

    public virtual void ShowGameOver()
    {
        // The guard makes repeated calls harmless: without it, a second call would restart the
        // music and launch a second Slide, which would tally the scores again.
        if (Hidden)
        {
            Hidden = false;
            // The joystick is hidden only when it is in use.
            if (GlobalVars.UseJoy)
                JoyStick.gameObject.SetActiveRecursively(false);

            gameObject.SetActiveRecursively(true);
            audio.PlayOneShot(MarimbaGameOver);
            StartCoroutine_Auto(Slide());
        }
    }

    public virtual IEnumerator Pulse(object icon)
    {
        // Each matching branch brightens the icon and shrinks it by 0.01 for 0.05 seconds, then
        // restores both and bleeps. The tally loops start a pulse every 0.1 seconds, so pulses
        // don't overlap and the scale always returns to its start value. An object matching none
        // of the three icons does nothing.
        if (RuntimeServices.EqualityOperator(icon, DiamondIcon))
        {
            DiamondIcon.guiTexture.color = new Color(1, 1, 1, 1);
            DiamondIcon.transform.localScale = DiamondIcon.transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);
            yield return new WaitForSeconds(0.05f);
            DiamondIcon.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1);
            DiamondIcon.transform.localScale = DiamondIcon.transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
            audio.PlayOneShot(Bleep);
        }

        if (RuntimeServices.EqualityOperator(icon, BonusesIcon))
        {
            BonusesIcon.guiTexture.color = new Color(1, 1, 1, 1);
            BonusesIcon.transform.localScale = BonusesIcon.transform.localScale + new Vector3(-0.01f, -0.01f, -0.01f);
            yield return new WaitForSeconds(0.05f);
            BonusesIcon.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 1);
            BonusesIcon.transform.localScale = BonusesIcon.transform.localScale + new Vector3(0.01f, 0.01f, 0.01f);
            audio.PlayOneShot(Bleep);
        }

        // The skull only shrinks by 0.03 for 0.05 seconds, with no colour change or sound.
        if (RuntimeServices.EqualityOperator(icon, SkullAndCrossbones))
        {
            SkullAndCrossbones.transform.localScale = SkullAndCrossbones.transform.localScale + new Vector3(-0.03f, -0.03f, -0.03f);
            yield return new WaitForSeconds(0.05f);
            SkullAndCrossbones.transform.localScale = SkullAndCrossbones.transform.localScale + new Vector3(0.03f, 0.03f, 0.03f);
        }
    }

    public virtual IEnumerator SlideUp(object target)
    {
        // Ten steps of 0.1 lift a sign from the y = -1 set in Start to y = 0. The left leaves
        // branch also moves the right leaves by the same amount, and the game over branch the
        // skull.
        if (RuntimeServices.EqualityOperator(target, LeavesLeft))
        {
            for (i1 = 0; i1 <= 9; i1++)
            {
                var leftPosition = LeavesLeft.transform.position;
                leftPosition.y = LeavesLeft.transform.position.y + 0.1f;
                LeavesLeft.transform.position = leftPosition;
                var rightPosition = LeavesRight.transform.position;
                rightPosition.y = LeavesRight.transform.position.y + 0.1f;
                LeavesRight.transform.position = rightPosition;
                yield return typeof(WaitForEndOfFrame);
            }
        }

        // This branch climbs 20 steps of 0.05, so it also covers a rise of 1.0, only more slowly.
        if (RuntimeServices.EqualityOperator(target, LeavesRight))
        {
            for (i2 = 0; i2 <= 19; i2++)
            {
                var position = LeavesRight.transform.position;
                position.y = LeavesRight.transform.position.y + 0.05f;
                LeavesRight.transform.position = position;
                yield return typeof(WaitForEndOfFrame);
            }
        }

        if (RuntimeServices.EqualityOperator(target, GameOverSign))
        {
            for (i3 = 0; i3 <= 9; i3++)
            {
                var position = GameOverSign.transform.position;
                position.y = GameOverSign.transform.position.y + 0.1f;
                GameOverSign.transform.position = position;
                var skullPosition = SkullAndCrossbones.transform.position;
                skullPosition.y = SkullAndCrossbones.transform.position.y + 0.1f;
                SkullAndCrossbones.transform.position = skullPosition;
                yield return typeof(WaitForEndOfFrame);
            }
        }

        if (RuntimeServices.EqualityOperator(target, TotalSign))
        {
            for (i4 = 0; i4 <= 9; i4++)
            {
                var position = TotalSign.transform.position;
                position.y = TotalSign.transform.position.y + 0.1f;
                TotalSign.transform.position = position;
                yield return typeof(WaitForEndOfFrame);
            }
        }

        if (RuntimeServices.EqualityOperator(target, DiamondsSign))
        {
            for (i5 = 0; i5 <= 9; i5++)
            {
                var signPosition = DiamondsSign.transform.position;
                signPosition.y = DiamondsSign.transform.position.y + 0.1f;
                DiamondsSign.transform.position = signPosition;
                var iconPosition = DiamondIcon.transform.position;
                iconPosition.y = DiamondIcon.transform.position.y + 0.1f;
                DiamondIcon.transform.position = iconPosition;
                yield return typeof(WaitForEndOfFrame);
            }
        }

        if (RuntimeServices.EqualityOperator(target, BonusesSign))
        {
            for (i6 = 0; i6 <= 9; i6++)
            {
                var signPosition = BonusesSign.transform.position;
                signPosition.y = BonusesSign.transform.position.y + 0.1f;
                BonusesSign.transform.position = signPosition;
                var iconPosition = BonusesIcon.transform.position;
                iconPosition.y = BonusesIcon.transform.position.y + 0.1f;
                BonusesIcon.transform.position = iconPosition;
                yield return typeof(WaitForEndOfFrame);
            }
        }

        if (RuntimeServices.EqualityOperator(target, RetrySign))
        {
            for (i7 = 0; i7 <= 9; i7++)
            {
                var position = RetrySign.transform.position;
                position.y = RetrySign.transform.position.y + 0.1f;
                RetrySign.transform.position = position;
                yield return typeof(WaitForEndOfFrame);
            }
        }
    }

    public virtual IEnumerator Slide()
    {
        // The ball's sound is stopped and GlobalVars.GamePaused set before the pause coroutine
        // starts, so play halts before the signs move.
        PlayerBall.audio.Stop();
        GlobalVars.GamePaused = true;
        PauseButton.StartCoroutine_Auto(PauseButton.Pause());
        // The pause controls get zero alpha, so they stay hidden behind the game over panel.
        PauseButton.PauseText.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.PauseButton.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.PauseButtonPressed.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        PauseButton.PauseTarget.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        AudioListener.volume = 1;
        // The home button is moved to y = 0 and the map button to y = 0.5, bringing both into view
        // at once rather than sliding them.
        var homePosition = HomeButton.transform.position;
        homePosition.y = 0;
        HomeButton.transform.position = homePosition;
        var mapPosition = MapButton.transform.position;
        mapPosition.y = 0.5f;
        MapButton.transform.position = mapPosition;
        // The steps are staggered by waits. The header and skull rise from 0 seconds, the skull
        // pulses at 0.5 seconds, the leaves and total sign rise at 0.7 seconds, and the tally
        // begins at 1.2 seconds. Each SlideUp runs as its own coroutine, so these overlap.
        StartCoroutine_Auto(SlideUp(GameOverSign));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(Pulse(SkullAndCrossbones));
        yield return new WaitForSeconds(0.2f);
        StartCoroutine_Auto(SlideUp(LeavesLeft));
        StartCoroutine_Auto(SlideUp(TotalSign));
        yield return new WaitForSeconds(0.5f);
        StartCoroutine_Auto(TallyScores());
    }

    public virtual IEnumerator TallyScores()
    {
        // The level's diamond count is copied, zeroed, then counted back up one at a time, so the
        // label climbs from 0 and ends on the original count. With DiamondsToTally = 3,
        // DiamondValue = 10 and ScoreModifier = 2, PlayerScore grows by 60 over about 0.3 seconds.
        // With DiamondsToTally = 0 the loop is skipped and the label is left as set in Main.
        DiamondsToTally = GlobalVars.DiamondsCollectedThisLevel;
        // Zeroing the global here lets the loop below rebuild it step by step, so DiamondsText
        // shows the running count.
        GlobalVars.DiamondsCollectedThisLevel = 0;
        StartCoroutine_Auto(SlideUp(DiamondsSign));
        yield return new WaitForSeconds(1);
        for (i9 = 1; i9 <= DiamondsToTally; i9++)
        {
            StartCoroutine_Auto(Pulse(DiamondIcon));
            GlobalVars.PlayerScore += GlobalVars.DiamondValue * GlobalVars.ScoreModifier;
            GlobalVars.DiamondsCollectedThisLevel++;
            DiamondsText.text = "Diamonds " + GlobalVars.DiamondsCollectedThisLevel + "X" +
                                (GlobalVars.DiamondValue * GlobalVars.ScoreModifier);
            TotalText.text = "Total " + GlobalVars.PlayerScore;
            yield return new WaitForSeconds(0.1f);
        }

        // Bonus gems use the same copy, zero and recount pattern as diamonds, but are added with
        // EmeraldValue times the score modifier.
        EmeraldsToTally = GlobalVars.EmeraldsCollectedThisLevel;
        GlobalVars.EmeraldsCollectedThisLevel = 0;
        // The bonus sign starts rising after the diamond loop ends, then the same 1 second wait
        // leaves it time to finish its ten frames before counting.
        StartCoroutine_Auto(SlideUp(BonusesSign));
        yield return new WaitForSeconds(1);
        for (i10 = 1; i10 <= EmeraldsToTally; i10++)
        {
            StartCoroutine_Auto(Pulse(BonusesIcon));
            GlobalVars.PlayerScore += GlobalVars.EmeraldValue * GlobalVars.ScoreModifier;
            GlobalVars.EmeraldsCollectedThisLevel++;
            BonusesText.text = "Bonuses " + GlobalVars.EmeraldsCollectedThisLevel + "X" +
                               (GlobalVars.EmeraldValue * GlobalVars.ScoreModifier);
            TotalText.text = "Total " + GlobalVars.PlayerScore;
            yield return new WaitForSeconds(0.1f);
        }

        // The retry sign appears only after both tallies end, so its y = 0 position marks the end
        // of the sequence.
        StartCoroutine_Auto(SlideUp(RetrySign));
    }

    public virtual IEnumerator Retry()
    {
        // Retry resets score, lives and the pause flag before the scene reloads, and sets
        // LevelGetReady. Reloading the loaded scene replays the same level.
        RetrySignArrow.guiTexture.texture = RetrySignArrowOver;
        GlobalVars.PlayerScore = 0;
        GlobalVars.PlayerLives = 3;
        GlobalVars.LevelGetReady = true;
        GlobalVars.GamePaused = false;
        audio.PlayOneShot(Ding);
        yield return new WaitForSeconds(0.3f);
        LoadingSign.gameObject.SetActiveRecursively(true);
        IslandName.text = string.Empty;
        // The sign moves down 0.05 per frame until its y drops below 0. From a start at y = 1 this
        // takes about 20 frames. If it is already below 0, the scene loads at once.
        while (LoadingSign.transform.position.y >= 0)
        {
            var position = LoadingSign.transform.position;
            position.y = LoadingSign.transform.position.y - 0.05f;
            LoadingSign.transform.position = position;
            yield return typeof(WaitForEndOfFrame);
        }

        // Application.loadedLevel is the index of the current scene, so the same level starts
        // over.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Same loading drop as Retry, but after a 0.2 second wait, and it leaves score, lives and
    /// GlobalVars.GamePaused as they are before loading the map scene.
    /// </summary>
    public virtual IEnumerator ButtonLoadMap()
    {
        audio.PlayOneShot(Ding);
        yield return new WaitForSeconds(0.2f);
        LoadingSign.gameObject.SetActiveRecursively(true);
        IslandName.text = string.Empty;
        while (LoadingSign.transform.position.y >= 0)
        {
            var position = LoadingSign.transform.position;
            position.y = LoadingSign.transform.position.y - 0.05f;
            LoadingSign.transform.position = position;
            yield return typeof(WaitForEndOfFrame);
        }

        Application.LoadLevel("MapScene");
    }

    /// <summary>
    /// Identical to ButtonLoadMap except that it loads the start scene.
    /// </summary>
    public virtual IEnumerator ButtonLoadHome()
    {
        audio.PlayOneShot(Ding);
        yield return new WaitForSeconds(0.2f);
        LoadingSign.gameObject.SetActiveRecursively(true);
        IslandName.text = string.Empty;
        while (LoadingSign.transform.position.y >= 0)
        {
            var position = LoadingSign.transform.position;
            position.y = LoadingSign.transform.position.y - 0.05f;
            LoadingSign.transform.position = position;
            yield return typeof(WaitForEndOfFrame);
        }

        Application.LoadLevel("GameStart");
    }

    public virtual void Update()
    {
        // The whole method does nothing until GlobalVars.GameOver is set, so clicks during play
        // never reach these buttons.
        if (!GlobalVars.GameOver) return;
        // n is the element under the pointer, or empty over empty space.
        if ((test.HitTest(Input.mousePosition) != null))
            n = test.HitTest(Input.mousePosition).name;
        else n = string.Empty;

        // GetMouseButtonDown is true only in the frame the button goes down. The retry click is
        // guarded by the global TimeUpButton flag, which is set here and not cleared in this
        // class, so Retry starts once.
        if (Input.GetMouseButtonDown(0) && n == "GUIGameOverRetrySign" && !GlobalVars.TimeUpButton)
        {
            GlobalVars.TimeUpButton = true;
            StartCoroutine_Auto(Retry());
        }

        if (Input.GetMouseButtonDown(0) && n == "GameOverHomeButton" && !ButtonPressed)
        {
            ButtonPressed = true;
            // The button texture switches to the pressed image straight away, before the loading
            // coroutine's 0.2 second wait.
            HomeButton.guiTexture.texture = HomeButtonPressed;
            StartCoroutine_Auto(ButtonLoadHome());
        }

        if (Input.GetMouseButtonDown(0) && n == "GameOverMapButton" && !ButtonPressed)
        {
            ButtonPressed = true;
            MapButton.guiTexture.texture = MapButtonPressed;
            StartCoroutine_Auto(ButtonLoadMap());
        }
    }

    public virtual void Main()
    {
        // Both labels are filled from the counts as they stand when this runs. If a count is 0,
        // TallyScores' loop never overwrites its label, so this text is what stays on screen.
        DiamondsText.text = "Diamonds " + GlobalVars.DiamondsCollectedThisLevel + "X" +
                            (GlobalVars.DiamondValue * GlobalVars.ScoreModifier);
        BonusesText.text = "Bonuses " + GlobalVars.EmeraldsCollectedThisLevel + "X" +
                           (GlobalVars.EmeraldValue * GlobalVars.ScoreModifier);
        test = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
    }
}
