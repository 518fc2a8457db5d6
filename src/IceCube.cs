/*
 * Makes an ice block crack, shrink away and regrow. Melt plays the crack sound and shows the
 * cracked texture. It waits, shrinks the height by 0.1 every tenth of a second, can leave a ripple
 * at the water line and parks the block at y -3. After a second wait it starts Refreeze, which
 * moves the block back, restores the texture and grows it the same way.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class IceCube : MonoBehaviour {
public bool ShowRipple;
public int SecsBeforeMelt;
public int SecsBeforeRefreeze;
public UnityEngine.Transform ripple;
public UnityEngine.Texture2D IceCubeTexture;
public UnityEngine.Texture2D IceCubeCrackedTexture;
public UnityEngine.AudioClip Crack;
private float OrgPosX;
private float OrgPosY;
private float OrgPosZ;
private float y;
private UnityEngine.Transform CachedTransform;
public IceCube() {
ShowRipple = true;
}

public void Awake (){
	CachedTransform =transform;
	}

public void Start (){
	OrgPosY =CachedTransform.position.y;
	OrgPosX =CachedTransform.position.x;
	OrgPosZ =CachedTransform.position.z;
	}

public IEnumerator Melt (){
	// Only a block at exactly full height starts melting; a shrunken or regrowing block ignores
	// the call.
	if (CachedTransform.localScale.y ==1) {
		audio.PlayOneShot(Crack);
		renderer.material.mainTexture =IceCubeCrackedTexture;
		yield return new WaitForSeconds (SecsBeforeMelt);
		// The loop ends only once the height drops below zero, so the last scale is slightly
		// negative.
		while (CachedTransform.localScale.y >=0) {
			Vector3 scale =CachedTransform.localScale;
			scale.y-=0.1f;
			CachedTransform.localScale =scale;
			yield return new WaitForSeconds (0.1f);
			
		}
		if (ShowRipple) UnityEngine.Object.Instantiate(ripple , new Vector3(OrgPosX,  0.01f, OrgPosZ), Quaternion.identity);
		Vector3 position =CachedTransform.position;
		position.y=-3;
		CachedTransform.position =position;
		yield return new WaitForSeconds (SecsBeforeRefreeze);
		// The starting height is passed as a boxed object and unboxed as a float in Refreeze.
		StartCoroutine_Auto(Refreeze(OrgPosY));
		
	}
		
	}

public IEnumerator Refreeze (object y){
	Vector3 position =CachedTransform.position;
	position.y=RuntimeServices.UnboxSingle(y);
	CachedTransform.position =position;
	renderer.material.mainTexture =IceCubeTexture;
	while (transform.localScale.y <1) {
		Vector3 scale =CachedTransform.localScale;
		scale.y+=0.1f;
		CachedTransform.localScale =scale;
		
		yield return new WaitForSeconds (0.1f);
		
	}
	}

public void Main (){
	}
}
