using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelSelector : MonoBehaviour
{
	private GUILayer test;

	public string HoveredName;

	public bool StartButton;

	public AudioClip Bamboo;

	public virtual void OnGUI()
	{
		if (test.HitTest(Input.mousePosition) != null)
		{
			HoveredName = test.HitTest(Input.mousePosition).name;
		}
		// Any left click loads scene 0, wherever it lands. StartButton keeps the OnGUI calls of the
		// same frame from starting the load again.
		if (Input.GetMouseButtonDown(0) && !StartButton)
		{
			StartButton = true;
			MonoBehaviour.print("test");
			StartCoroutine(Load(0));
		}
	}

	public virtual void PlayBamboo()
	{
		if (!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().PlayOneShot(Bamboo);
		}
	}

	public virtual IEnumerator Load(int l)
	{
		MonoBehaviour.print("loading..");
		PlayBamboo();
		// The one-second wait gives the bamboo sound time to start before the scene changes.
		yield return new WaitForSeconds(1);
		Application.LoadLevel(l);
	}

	public virtual void Main()
	{
		test = (GUILayer)Camera.main.GetComponent(typeof(GUILayer));
	}
}
