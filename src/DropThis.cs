/*
 * Coroutines that lower the object by a fixed 0.1 or 0.05 units per frame until its height drops
 * below Bottom, so it stops up to one step under Bottom.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class DropThis : MonoBehaviour {
	public DropThis () {
	}

	public int Bottom;

	public IEnumerator  DropIt () {
		while(transform.position.y >= Bottom) {
			Vector3 position = transform.position;
			position.y -= 0.1f;
			transform.position = position;
			yield return null;
		}
	}

	public IEnumerator  DropItSlow () {
		while(transform.position.y >= Bottom) {
			Vector3 position = transform.position;
			position.y -= 0.05f;
			transform.position = position;
			yield return null;
		}
	}

	public void  Reset () {
	}

	public void Main() {
	}
}
