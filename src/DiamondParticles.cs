/*
 * Shows the particle renderer on Awake and hides it two seconds after Start; Kill, when started by
 * its spawner, destroys the object after two seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class DiamondParticles : MonoBehaviour {
	public DiamondParticles () {
	}

	public void  Awake () {
		renderer.enabled = true;
	}
		
   public IEnumerator Start () {    
   		yield return new WaitForSeconds(2);
		renderer.enabled = false;
   }
      
   public IEnumerator Kill (){
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
   }

	public void Main() {
	}
}
