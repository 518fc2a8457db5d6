/*
 * On start, deactivates this HUD group and its children when the joypad is in use, and picks the
 * island icon texture by level number.
 */
using System;

[Serializable]
public class GUIHudBR : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture IslandIcon;

	public UnityEngine.Texture2D Snow;

	public UnityEngine.Texture2D Fire;

	public GUIHudBR()
	{
	}

	public virtual void Start()
	{
		if (GlobalVars.UseJoy)
		{
			gameObject.SetActiveRecursively(false);
		}

		// Levels 11 to 20 show Snow and 21 to 30 show Fire; any other level keeps the texture
		// already on the icon.
		if (GlobalVars.CurrentLevel >= 11 && GlobalVars.CurrentLevel <= 20)
		{
			IslandIcon.guiTexture.texture = Snow;
		}

		if (GlobalVars.CurrentLevel >= 21 && GlobalVars.CurrentLevel <= 30)
		{
			IslandIcon.guiTexture.texture = Fire;
		}
	}
}
