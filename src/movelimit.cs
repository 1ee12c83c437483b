/*
 * Start and Update are empty, so the component does nothing per frame.
 */
using System;

using UnityEngine;

[Serializable]
public class movelimit : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
