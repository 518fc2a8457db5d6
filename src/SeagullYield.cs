/*
 * After WaitTime seconds, cross-fades to the SeaGull animation.
 */
using UnityEngine;
using System.Collections;

public class SeagullYield : MonoBehaviour
{
   public int WaitTime;
   
   IEnumerator Start()
   {
   yield return new WaitForSeconds(WaitTime);
   animation.CrossFade("SeaGull");
   }
}
