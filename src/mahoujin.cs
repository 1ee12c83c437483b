/*
 * Each call to mahoujin_upscale grows the object named "mahoujin", found by name rather than this
 * one, by 0.002 on local x and z; y is left as it is.
 */
using System;

using UnityEngine;

[Serializable]
public class mahoujin : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void mahoujin_upscale()
    {
        float scale_x = GameObject.Find("mahoujin").transform.localScale.x + 0.002f;
        Vector3 scale = GameObject.Find("mahoujin").transform.localScale;
        scale.x = scale_x;
        GameObject.Find("mahoujin").transform.localScale = scale;
        float scale_z = GameObject.Find("mahoujin").transform.localScale.z + 0.002f;
        scale = GameObject.Find("mahoujin").transform.localScale;
        scale.z = scale_z;
        GameObject.Find("mahoujin").transform.localScale = scale;
    }
}
