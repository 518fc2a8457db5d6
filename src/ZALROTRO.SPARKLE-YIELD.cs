/*
 * Starts fully transparent, waits WaitTime whole seconds, then cross-fades into the Logo_Sparkle
 * animation.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SparkleYield : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0);
        yield return new WaitForSeconds(WaitTime);
        animation.CrossFade("Logo_Sparkle");
    }

    public int WaitTime;
}
