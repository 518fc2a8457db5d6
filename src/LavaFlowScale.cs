/*
 * Bobs the object up and down along world z indefinitely: a coroutine started in Start raises it,
 * pauses one second, lowers it by the same amount and pauses again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LavaFlowScale : MonoBehaviour
{
	public LavaFlowScale ()
	{
		KeepGoing = true;
	}

	bool KeepGoing;
	int i;

	public void Start ()
	{
		StartCoroutine (AnimateThis());
	}
	
	public IEnumerator AnimateThis ()
	{
		while(KeepGoing)
		{

			// 100 frames of 0.02 give a 2-unit rise, matched by the 2-unit drop below.
			for (i = 0; i < 100; ++i)
			{
				Vector3 raisedPosition = transform.position;
				raisedPosition.z = raisedPosition.z + 0.02f;
				transform.position = raisedPosition;
				yield return new WaitForEndOfFrame();
			
			}
	
			yield return new WaitForSeconds(1.0f);

			for (i = 0; i < 100; ++i)
			{
				Vector3 loweredPosition = transform.position;
				loweredPosition.z = loweredPosition.z - 0.02f;
				transform.position = loweredPosition;
				yield return new WaitForEndOfFrame();

				
			}

			yield return new WaitForSeconds(1.0f);
			
		}

	}

}
