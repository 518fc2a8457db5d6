/*
 * While a collider stays in the trigger, the pad plays its sound if it is not already playing and
 * sets PlayerBall's upward speed. It also starts AnimateSpring, which raises the pad and lowers it
 * again.
 */
using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// 0.3
/// 18/11/2010
/// </summary>
[System.Serializable]
public class SpringPad2 : MonoBehaviour
{
    public Transform PlayerBall;
    public float springiness;
    private int i;
    private int i2;

    private bool Triggered;

    public void OnTriggerStay(Collider other)
    {
        if (!audio.isPlaying) audio.Play();

        // PlayerBall is pushed whichever collider is inside, and its horizontal velocity is kept;
        // springiness 25 gives an upward speed of 5.
        PlayerBall.rigidbody.velocity = new Vector3(PlayerBall.rigidbody.velocity.x, springiness/5, PlayerBall.rigidbody.velocity.z);
        StartCoroutine(AnimateSpring());        
    }

    public IEnumerator AnimateSpring()
    {
        // A new coroutine starts on every stay call, so this flag makes each one exit at once
        // while a cycle is running.
        if (!Triggered)
        {
            Triggered = true;
            // The index runs 0 to 10 inclusive, so the pad takes 11 steps of 0.1, rising 1.1 units
            // and then falling back the same amount.
            for (i = 0; i <= 10; i++)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z);
                yield return typeof(WaitForEndOfFrame);
            }
            for (i2 = 0; i2 <= 10; i2++)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - 0.1f, transform.position.z);
                yield return typeof(WaitForEndOfFrame);
            }
            Triggered = false;
        }
    }
}
