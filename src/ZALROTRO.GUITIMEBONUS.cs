/*
 * Parks a bonus graphic off screen at y -1. Its Drop coroutine, which a caller must start, shows
 * it at y 1, lifts it 0.02 per frame for 10 frames to 1.2, then hides it again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUITimeBonus : MonoBehaviour
{
    public virtual void Start()
    {
        var position = transform.position;
        position.y = -1;
        transform.position = position;
    }
    
    public virtual IEnumerator Drop()
    {
        var startPosition = transform.position;
        startPosition.y = 1;
        transform.position = startPosition;
        i = 0;
        while (i < 10)
        {
            var position = transform.position;
            position.y += 0.02f;
            transform.position = position;
            yield return typeof(WaitForEndOfFrame);
            i++;
        }

        var endPosition = transform.position;
        endPosition.y = -1;
        transform.position = endPosition;
    }
    
    int i;
}
