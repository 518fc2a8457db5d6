/*
 * When a Player-tagged collider touches the diamond, it counts the pickup and lets
 * DiamondDing.PlayDing do the rest of the bookkeeping. It then spawns a sparkle one unit up that
 * destroys itself after two seconds, and finally destroys the diamond.
 */
using UnityEngine;
[System.Serializable]
public class Diamond : MonoBehaviour {
	public Diamond () {
	}

	public DiamondDing Ding;
	public Transform Sprinkle;
	public Transform SpinGUI;
	Transform Points;
	Transform Clone;

	public void  OnTriggerEnter ( Collider other  ){
		if(!other.gameObject.CompareTag("Player"))
			return;
		GlobalVars.DiamondsCollectedThisLevel++;
		Ding.PlayDing();
		
		Clone = (Transform) Instantiate(Sprinkle, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);
		DiamondParticles d = (DiamondParticles) Clone.GetComponent(typeof(DiamondParticles));
		d.StartCoroutine(d.Kill());
		
		// PlayDing has already decremented this count, so the last diamond of a level spawns no
		// spinning score marker.
		if(GlobalVars.DiamondsRemainingThisLevel[GlobalVars.CurrentLevel] != 0) {
			Points = (Transform) Instantiate(SpinGUI, new Vector3(transform.position.x, transform.position.y + 5, transform.position.z), Quaternion.identity);
			SpinGUIDiamonds sgd = (SpinGUIDiamonds) Points.GetComponent(typeof(SpinGUIDiamonds));
			sgd.TextureSwap();
			Points.transform.Rotate(90, 233, 0);
			sgd.StartCoroutine(sgd.SpinAway());
		}
		
		Destroy(gameObject);
	}

	public void Main() {
	}
}
