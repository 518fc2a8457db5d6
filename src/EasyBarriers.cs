/*
 * At Start, deactivates this object and all its children unless GlobalVars.TimeModifier equals 3.
 */
using UnityEngine;
[System.Serializable]
public class EasyBarriers : MonoBehaviour {
	public EasyBarriers () {
	}

	public void  Start () {
		if(GlobalVars.TimeModifier != 3)
			gameObject.SetActiveRecursively(false);
	}

	public void Main() {
	}
}
