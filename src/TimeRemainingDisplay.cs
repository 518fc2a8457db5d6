/*
 * Every frame, writes the current level's remaining time from GlobalVars to the attached GUIText
 * as minutes and seconds.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class TimeRemainingDisplay : UnityEngine.MonoBehaviour
{
    public int SecondsRemaining;

    public string display;

    public virtual void Update()
    {
        // Integer division gives the leftover seconds, so 125 becomes 125 - 2*60 = 5.
        SecondsRemaining = GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] - (GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] / 60) * 60;
        display = SecondsRemaining.ToString();
        // Single-digit seconds get a leading zero, so 125 shows as "2:05".
        if (SecondsRemaining < 10 || SecondsRemaining == 0) display = RuntimeServices.op_Addition("0", SecondsRemaining);
        guiText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition((GlobalVars.TimeRemainingThisLevel[GlobalVars.CurrentLevel] / 60).ToString(), ":"), display);
    }
}
