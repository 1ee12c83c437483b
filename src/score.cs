/*
 * Each frame copies global.score into the GUIText of the object named "score".
 */
using System;

using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        GameObject.Find("score").guiText.text = (global.score).ToString();
    }
}
