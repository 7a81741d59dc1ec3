/*
 * Passes the Timers list, as filled in the Inspector, to TimersManager at Start, registered
 * against this component.
 */
using UnityEngine;
using System.Collections.Generic;
using Timers;

public class GUI_TimersList : MonoBehaviour
{

    public List<Timer> Timers = new List<Timer>();

    // Use this for initialization
    protected virtual void Start()
    {
        TimersManager.AddTimers(this, Timers);
    }
}
