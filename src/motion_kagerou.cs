/*
 * Starts the idle animation at half speed once, when the component starts.
 */
using System;

using UnityEngine;

[Serializable]
public class motion_kagerou : MonoBehaviour
{
    public virtual void Start()
    {
        animation["idle"].speed = 0.5f;
        animation.Play("idle");
    }

    public virtual void Update()
    {
    }
}
