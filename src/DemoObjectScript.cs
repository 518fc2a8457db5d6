/*
 * Fades a grey object out and then destroys it when a Player-tagged collider enters its trigger,
 * or leaves it if TriggerOnExit is set. The renderer is hidden at Start. Triggered is set on
 * FadeOut's first step, so later trigger events are ignored and the fade starts at most once.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class DemoObjectScript : MonoBehaviour {
	public DemoObjectScript () {
		i = 0.5f;
	}

	public bool TriggerOnExit;
	float i;
	float i2;
	bool Triggered;
	Renderer CachedRenderer;

	public void  Awake (){
		CachedRenderer = renderer;
	}

	public void  Start (){
		CachedRenderer.enabled = false;

	}

	public void  OnTriggerEnter ( Collider other  ){
		if(!other.gameObject.CompareTag("Player") || Triggered)
			return;
		if(!TriggerOnExit)
			StartCoroutine(FadeOut());
	}

	public void  OnTriggerExit ( Collider other  ){
		if(!other.gameObject.CompareTag("Player") || Triggered)
			return;
		if(TriggerOnExit)
			StartCoroutine(FadeOut());
	}

	public IEnumerator FadeOut () {
		Triggered = true;
		while(i >= 0) {
			CachedRenderer.material.color = new Color(0.5f, 0.5f, 0.5f, i);
			// Alpha starts at 0.5 and drops 0.025 per frame, so the fade takes about 21 frames
			// before the object is destroyed.
			i -= 0.025f;
			yield return null;
		}
		Destroy(gameObject);
	}

	public IEnumerator FadeIn () {
		CachedRenderer.enabled = true;
		while(i2 <= 1) {
			CachedRenderer.material.color = new Color(0.5f, 0.5f, 0.5f, i2);
			i2 += 0.025f;
		    yield return null;
		}
	}

	public void Main() {
	}
}
