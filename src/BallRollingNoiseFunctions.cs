using UnityEngine;
[System.Serializable]
public class BallRollingNoiseFunctions : MonoBehaviour {
	public BallRollingNoiseFunctions () {
	}

	/// <summary>
	/// Starts the rolling sound on this object's own source; a sound already playing is not
	/// restarted.
	/// </summary>
	public void  PlayFast (){
		if(!audio.isPlaying)
			audio.Play();
	}

	public void  StopFast (){
		audio.Stop();
	}

	public void Main() {
	}
}
