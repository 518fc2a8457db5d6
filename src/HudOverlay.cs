/*
 * Each GUI pass draws four HUD textures and a centred label, but only when the screen is wider
 * than 900 pixels.
 */
using System;
using UnityEngine;

[System.Serializable]
public class HudOverlay : MonoBehaviour
{
    public Texture2D HUDTopLeft;
    public Texture2D HUDTopRight;
    public Texture2D HUDBottomLeft;
    public Texture2D HUDIconTopLeft;
    public GUIStyle Africa;
	
    public HudOverlay() { }
	
    public void Awake()
    {
        
    }

    public void OnGUI()
    {
        if(UnityEngine.Screen.width > 900){
        GUI.DrawTexture (new Rect (0, 0, 208, 182), HUDTopLeft, ScaleMode.ScaleAndCrop, true, 0);
        GUI.DrawTexture (new Rect (0, 0, 94, 78), HUDIconTopLeft, ScaleMode.ScaleAndCrop, true, 0);
        // Its x is the width minus its own 218 pixels, so it sits flush with the right edge; on a
        // 1024-wide screen it starts at 806.
        GUI.DrawTexture (new Rect (UnityEngine.Screen.width-218, 0, 218, 176), HUDTopRight, ScaleMode.ScaleAndCrop, true, 0);
        GUI.DrawTexture (new Rect (0, UnityEngine.Screen.height-126, 238, 126), HUDBottomLeft, ScaleMode.ScaleAndCrop, true, 0);
        // Starting 400 left of the middle centres the 800-wide label; at 1024 wide it starts at
        // 112.
        GUI.Label (new Rect (UnityEngine.Screen.width/2-400, 10, 800, 20), "Hello World!",Africa);
        }
    }
}
