/*
 * When an object tagged Player enters this trigger, the current level gains two seconds on three
 * shared timers in GlobalVars, the emerald is counted, and one fewer bonus remains. It then plays
 * a ding, launches a spinning points marker, and destroys itself.
 */
using System;
using Boo.Lang;
using System.Runtime.CompilerServices;

[Serializable]
public class Emerald : UnityEngine.MonoBehaviour
{
    public Countdown EmeraldDingSound;

    public UnityEngine.Transform BonusPoints;

    private UnityEngine.Transform Points;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (!other.gameObject.CompareTag("Player")) return;
        GlobalVars.TickTime += 2;
        GlobalVars.StartTimeThisLevel += 2;
        GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] + 2;
        GlobalVars.EmeraldsCollectedThisLevel++;
        GlobalVars.BonusesRemaining--;
        EmeraldDingSound.EmeraldDing();
        // The marker appears two units above the emerald, and its SpinAway coroutine is started
        // after it is rotated.
        Points = (UnityEngine.Transform) UnityEngine.Object.Instantiate(BonusPoints, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2, transform.position.z), UnityEngine.Quaternion.identity);
        PointSpinAway a = (PointSpinAway) Points.GetComponent(typeof(PointSpinAway));
        Points.transform.Rotate(90, 233, 0);
        a.StartCoroutine(a.SpinAway());
        UnityEngine.Object.Destroy(gameObject);
    }
}
