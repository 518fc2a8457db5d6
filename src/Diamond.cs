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
		// The count is raised before PlayDing, which lowers the remaining count.
		GlobalVars.DiamondsCollectedThisLevel++;
		Ding.PlayDing();
		
		float x = transform.position.x;
		float y = transform.position.y + 1;
		float z = transform.position.z;
		Clone = (Transform) Instantiate(Sprinkle, new Vector3(x, y, z), Quaternion.identity);
		DiamondParticles d = (DiamondParticles) Clone.GetComponent(typeof(DiamondParticles));
		// The coroutine is started on the particle clone, so destroying this diamond does not stop
		// it.
		d.StartCoroutine(d.Kill());
		
		// PlayDing has already decremented, so the last diamond of a level spawns no points
		// marker.
		if(GlobalVars.DiamondsRemainingThisLevel[GlobalVars.CurrentLevel] != 0) {
			float x2 = transform.position.x;
			float y2 = transform.position.y + 5;
			float z2 = transform.position.z;
			Points = (Transform) Instantiate(SpinGUI, new Vector3(x2, y2, z2), Quaternion.identity);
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
