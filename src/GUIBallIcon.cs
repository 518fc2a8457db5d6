/*
 * Drives a ball face drawn with a GUITexture through coroutine animations. Each one first swaps
 * the face texture, then offsets either the transform position or the pixel inset and puts it
 * back, so a run ends where it began unless something else moves the ball meanwhile. Loop counters
 * are fields, so two overlapping runs of the same coroutine share one counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GUIBallIcon : MonoBehaviour
{
	public Texture2D GraphicNormal;
	public Texture2D GraphicCheer;
	public Texture2D GraphicBlink;
	public Texture2D GraphicFrown;
	public Texture2D GraphicHair;
	public Transform Hair;
	int i;
	int i1;
	int i2;
	int i3;
	int s;

	public virtual IEnumerator Animate()
	{
		guiTexture.texture = GraphicFrown;
		// Eleven steps down (i from 0 to 10) and then eleven steps up, each 0.02 units and one
		// yield apart, so the net offset is zero.
		for(i = 0; i <= 10; i++)
		{
			Vector3 position = transform.position;
			position.y -= 0.02F;
			transform.position = position;

			yield return typeof(WaitForEndOfFrame);
		}
		for(i = 0; i <= 10; i++)
		{
			Vector3 position = transform.position;
			position.y += 0.02F;
			transform.position = position;
			yield return typeof(WaitForEndOfFrame);
		}
	}

	public virtual IEnumerator Celebrate()
	{
        guiTexture.texture = GraphicCheer;
		// Hair's GUITexture is offset together with the body so the two stay aligned, which means
		// Hair must be assigned. Thirty cycles of 0.2 s each last about 6 s.
		for(i1=0; i1<30; i1++)
		{
			Rect inset = guiTexture.pixelInset;
			inset.y -= 20;
			guiTexture.pixelInset = inset;
			Rect hairInset = Hair.guiTexture.pixelInset;
			hairInset.y -= 20;
			Hair.guiTexture.pixelInset = hairInset;

			yield return new WaitForSeconds(0.1f);

			inset = guiTexture.pixelInset;
			inset.y += 20;
			guiTexture.pixelInset = inset;
			hairInset = Hair.guiTexture.pixelInset;
			hairInset.y += 20;
			Hair.guiTexture.pixelInset = hairInset;

			yield return new WaitForSeconds(0.1f);
		}
	}

	public virtual IEnumerator Shiver()
	{
		guiTexture.texture = GraphicBlink;
		for(i2=0; i2<8; i2++)
		{
			Rect inset = guiTexture.pixelInset;
			inset.x -= 3;
			guiTexture.pixelInset = inset;
			
			yield return new WaitForSeconds(0.1f);

			inset = guiTexture.pixelInset;
			inset.x += 3;
			guiTexture.pixelInset = inset;
			
			yield return new WaitForSeconds(0.1f);
		}
	}

	public virtual void Frown()
	{
        guiTexture.texture = GraphicFrown;
		for(i3=0; i3<10;i3++)
		{
		}
	}

	public virtual void Main()
	{
	}
}
