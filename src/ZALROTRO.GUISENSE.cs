/*
 * Runs a five-chip sensitivity picker that reacts to clicks only while the game is paused. The
 * chips fill from the left up to the chosen level, so level 3 shows ChipOn on chips 1 to 3. Update
 * hit-tests the pointer against the main camera's GUILayer. A left click on an element named Chip1
 * to Chip5 calls the matching method, which sets the textures, GlobalVars.Sensitivity and the
 * stored PlayerPrefs value together. LoadSignDown turns the loading sign into a Sensitivity banner
 * and redraws the chips from storage; LoadSignUp puts the sign back and restores the level name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GUISensitivity : MonoBehaviour
{
    public virtual void Start()
    {
        // Cached for Update's hit tests; it is taken before the object is deactivated below, so it
        // is ready once something reactivates the picker.
        test = (GUILayer) Camera.main.GetComponent(typeof(GUILayer));
        // The picker starts hidden; while the object is inactive its Update does not run.
        gameObject.SetActiveRecursively(false);
    }
    
    public virtual void LoadSettings()
    {
        SenseNumber = PlayerPrefs.GetInt("Sensitivity");
        // GetInt yields 0 when the key was never stored, and no Chip method stores 0, so 0 means
        // no saved choice and falls back to the middle level 3.
        if (0 == PlayerPrefs.GetInt("Sensitivity"))
        {
            SenseNumber = 3;
        }

        // Only chips up to SenseNumber get ChipOn here; the others keep whatever texture they
        // already had. Example: a stored 4 lights chips 1 to 4 and leaves chip 5 as it was.
        if (SenseNumber >= 1)
        {
            Chip1Graphic.texture = ChipOn;
        }

        if (SenseNumber >= 2)
        {
            Chip2Graphic.texture = ChipOn;
        }

        if (SenseNumber >= 3)
        {
            Chip3Graphic.texture = ChipOn;
        }

        if (SenseNumber >= 4)
        {
            Chip4Graphic.texture = ChipOn;
        }

        // This test uses equality rather than >=, so a stored value above 5 lights chips 1 to 4
        // only.
        if (5 == SenseNumber)
        {
            Chip5Graphic.texture = ChipOn;
        }
    }
    
    public virtual void LoadSignDown()
    {
        MapName.text = string.Empty;
        LoadingSignText.guiText.text = "Sensitivity";
        LoadingSign.gameObject.SetActiveRecursively(true);
        var position = LoadingSign.transform.position;
        // The sign is moved to y 0 here; LoadSignUp returns it to y 1.
        position.y = 0;
        LoadingSign.transform.position = position;
        // The chips are redrawn from the stored value each time the banner is shown.
        LoadSettings();
    }
    
    public virtual void LoadSignUp()
    {
        var position = LoadingSign.transform.position;
        position.y = 1;
        LoadingSign.transform.position = position;
        LoadingSignText.text = "Loading...";
        LoadingSign.gameObject.SetActiveRecursively(false);
        // The caption cleared in LoadSignDown is restored from LevelNames, indexed by
        // GlobalVars.CurrentLevel.
        MapName.text = GlobalVars.LevelNames[GlobalVars.CurrentLevel];
    }
    
    public virtual void Chip1()
    {
        audio.PlayOneShot(Click);
        Chip1Graphic.texture = ChipOn;
        Chip2Graphic.texture = ChipOff;
        Chip3Graphic.texture = ChipOff;
        Chip4Graphic.texture = ChipOff;
        Chip5Graphic.texture = ChipOff;
        // Both the in-memory level and the stored one are set, so LoadSettings shows the same
        // choice on the next visit.
        GlobalVars.Sensitivity = 1;
        PlayerPrefs.SetInt("Sensitivity", 1);
    }
    
    public virtual void Chip2()
    {
        audio.PlayOneShot(Click);
        Chip1Graphic.texture = ChipOn;
        Chip2Graphic.texture = ChipOn;
        Chip3Graphic.texture = ChipOff;
        Chip4Graphic.texture = ChipOff;
        Chip5Graphic.texture = ChipOff;
        GlobalVars.Sensitivity = 2;
        PlayerPrefs.SetInt("Sensitivity", 2);
    }
    
    public virtual void Chip3()
    {
        audio.PlayOneShot(Click);
        Chip1Graphic.texture = ChipOn;
        Chip2Graphic.texture = ChipOn;
        Chip3Graphic.texture = ChipOn;
        Chip4Graphic.texture = ChipOff;
        Chip5Graphic.texture = ChipOff;
        GlobalVars.Sensitivity = 3;
        PlayerPrefs.SetInt("Sensitivity", 3);
    }
    
    public virtual void Chip4()
    {
        audio.PlayOneShot(Click);
        Chip1Graphic.texture = ChipOn;
        Chip2Graphic.texture = ChipOn;
        Chip3Graphic.texture = ChipOn;
        Chip4Graphic.texture = ChipOn;
        Chip5Graphic.texture = ChipOff;
        GlobalVars.Sensitivity = 4;
        PlayerPrefs.SetInt("Sensitivity", 4);
    }
    
    public virtual void Chip5()
    {
        audio.PlayOneShot(Click);
        Chip1Graphic.texture = ChipOn;
        Chip2Graphic.texture = ChipOn;
        Chip3Graphic.texture = ChipOn;
        Chip4Graphic.texture = ChipOn;
        Chip5Graphic.texture = ChipOn;
        GlobalVars.Sensitivity = 5;
        PlayerPrefs.SetInt("Sensitivity", 5);
    }
    
    public virtual void Update()
    {
        if (!GlobalVars.GamePaused)
        {
            return;
        }

        // hoveredName is the element under the pointer, or empty over empty space.
        if (null != test.HitTest(Input.mousePosition))
        {
            hoveredName = test.HitTest(Input.mousePosition).name;
        }
        else
        {
            hoveredName = string.Empty;
        }

        // Each test is independent, but one pointer position matches at most one name, so a single
        // click selects one chip.
        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "Chip1"))
        {
            Chip1();
        }

        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "Chip2"))
        {
            Chip2();
        }

        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "Chip3"))
        {
            Chip3();
        }

        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "Chip4"))
        {
            Chip4();
        }

        if (Input.GetMouseButtonDown(0) && RuntimeServices.EqualityOperator(hoveredName, "Chip5"))
        {
            Chip5();
        }
    }
    
    public AudioClip Click;
    
    public Texture2D ChipOn;
    
    public Texture2D ChipOff;
    
    public GUITexture Chip1Graphic;
    
    public GUITexture Chip2Graphic;
    
    public GUITexture Chip3Graphic;
    
    public GUITexture Chip4Graphic;
    
    public GUITexture Chip5Graphic;
    
    public Transform LoadingSign;
    
    public GUIText LoadingSignText;
    
    public GUIText MapName;
    
    /// <summary>
    /// Only LoadSettings uses this; the Chip methods write GlobalVars.Sensitivity instead.
    /// </summary>
    int SenseNumber;
    
    string hoveredName;
    
    GUILayer test;
}
