/*
 * power_up plays the power-up effect on "usuba" through the effect_pattern component on "main",
 * then raises global.nowpower by one, capped at 7, the highest shot level.
 */
using System;

using UnityEngine;

[Serializable]
public class player_powerup : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void power_up()
    {
        ((effect_pattern) GameObject.Find("main").GetComponent(typeof(effect_pattern))).powerup_effect(GameObject.Find("usuba"));
        global.nowpower++;
        if (global.nowpower > 7)
        {
            global.nowpower = 7;
        }
    }
}
