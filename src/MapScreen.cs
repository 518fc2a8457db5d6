/*
 * Shows a map-screen arrow. Start makes the attached GUI texture half visible, and Update
 * hit-tests the pointer against the main camera's GUI layer each frame. A left click on the
 * element named GUI-iOS-MapArrowRightFrost starts SlideLoadSign, which moves the instructions sign
 * up and the loading sign down over 20 frames each and then loads the Group2Map scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MapScreen : MonoBehaviour
{
	private int LevelReached;
	private GUILayer test;
	private bool ButtonPressed;
	private string hoveredName;

	public Transform LoadingSign;
	public Transform InstructionsSign;
	public Transform MoveOnText;

	public virtual void Start()
	{
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
		LevelReached = 23;
		if (LevelReached >= 22)
		{
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
		else
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual IEnumerator SlideLoadSign()
	{
		Vector3 position = MoveOnText.transform.position;
		position.y = 1;
		MoveOnText.transform.position = position;
		// Twenty steps of 0.05 move the sign 1 unit, and the loading sign loop below does the
		// same.
		for (int i = 0; i <= 19; i++)
		{
			Vector3 position2 = InstructionsSign.transform.position;
			position2.y += 0.05f;
			InstructionsSign.transform.position = position2;
			yield return typeof(WaitForEndOfFrame);
		}
		for (int j = 0; j <= 19; j++)
		{
			Vector3 position3 = LoadingSign.transform.position;
			position3.y -= 0.05f;
			LoadingSign.transform.position = position3;
			yield return typeof(WaitForEndOfFrame);
		}
		Application.LoadLevel("Group2Map");
	}

	public virtual void Update()
	{
		// hoveredName is the element under the pointer, or empty over empty space. ButtonPressed
		// stops a second press from starting another load.
		if (test.HitTest(Input.mousePosition) != null)
		{
			hoveredName = test.HitTest(Input.mousePosition).name;
		}
		else
		{
			hoveredName = string.Empty;
		}
		if (Input.GetMouseButtonDown(0) && hoveredName == "GUI-iOS-MapArrowRightFrost" && !ButtonPressed)
		{
			ButtonPressed = true;
			StartCoroutine(SlideLoadSign());
		}
	}

	public virtual void Main()
	{
		// Update calls HitTest on this layer, so it must be set before Update runs.
		test = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
}
