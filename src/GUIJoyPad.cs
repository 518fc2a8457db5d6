/*
 * Shows or hides four on-screen joypad buttons by moving their y positions, checked every frame
 * against shared GlobalVars flags. The buttons are hidden when the joypad is off, the level has
 * succeeded, time is up or the get-ready phase is active, and shown otherwise.
 */
using System;

[Serializable]
public class GUIJoyPad : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform JoyPadUp;

	public UnityEngine.Transform JoyPadDown;

	public UnityEngine.Transform JoyPadLeft;

	public UnityEngine.Transform JoyPadRight;

	public GUIJoyPad()
	{
	}

	/// <summary>
	/// Lowers each button by 2 from wherever it is now; since Update calls this every frame while
	/// hidden, the buttons keep sinking until Appear runs.
	/// </summary>
	public virtual void Disappear()
	{
		UnityEngine.Vector3 upPosition = JoyPadUp.transform.position;
		upPosition.y = JoyPadUp.transform.position.y - 2;
		JoyPadUp.transform.position = upPosition;

		UnityEngine.Vector3 downPosition = JoyPadDown.transform.position;
		downPosition.y = JoyPadDown.transform.position.y - 2;
		JoyPadDown.transform.position = downPosition;

		UnityEngine.Vector3 leftPosition = JoyPadLeft.transform.position;
		leftPosition.y = JoyPadLeft.transform.position.y - 2;
		JoyPadLeft.transform.position = leftPosition;

		UnityEngine.Vector3 rightPosition = JoyPadRight.transform.position;
		rightPosition.y = JoyPadRight.transform.position.y - 2;
		JoyPadRight.transform.position = rightPosition;
	}

	/// <summary>
	/// Sets y to 0 outright instead of adding the offsets back, so any number of earlier Disappear
	/// calls is undone at once.
	/// </summary>
	public virtual void Appear()
	{
		UnityEngine.Vector3 upPosition = JoyPadUp.transform.position;
		upPosition.y = 0f;
		JoyPadUp.transform.position = upPosition;

		UnityEngine.Vector3 downPosition = JoyPadDown.transform.position;
		downPosition.y = 0f;
		JoyPadDown.transform.position = downPosition;

		UnityEngine.Vector3 leftPosition = JoyPadLeft.transform.position;
		leftPosition.y = 0f;
		JoyPadLeft.transform.position = leftPosition;

		UnityEngine.Vector3 rightPosition = JoyPadRight.transform.position;
		rightPosition.y = 0f;
		JoyPadRight.transform.position = rightPosition;
	}

	public virtual void Start()
	{
		if (!GlobalVars.UseJoy)
		{
			Disappear();
		}
	}

	public virtual void Update()
	{
		if (GlobalVars.UseJoy == false || GlobalVars.LevelSuccess || GlobalVars.TimeUp || GlobalVars.LevelGetReady)
		{
			Disappear();
		}
		else
		{
			Appear();
		}
	}
}
