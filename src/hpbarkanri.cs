/*
 * Sizes a GUITexture health bar from the hp and mhp of the status component on target, and can
 * also place the bar; Main takes target from the parent. Update redraws only while target exists
 * and visible is 1.
 */
using System;

using UnityEngine;

[Serializable]
public class hpbarkanri : MonoBehaviour
{
    public GameObject target;
    public int visible = 1;
    public int harf;
    public int autoposition;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (target && visible == 1)
            hpbar();
    }

    public virtual void hpbar()
    {
        // Width in pixels is hp as a percentage of mhp: hp 30 of mhp 60 gives 50.
        float hf = (float) ((status) target.GetComponent(typeof(status))).hp / (float) 
            ((status) target.GetComponent(typeof(status))).mhp * 100;
        // Written as negated comparisons so that NaN, as from hp 0 over mhp 0, also falls to 0,
        // while an infinite ratio is held at 100.
        if (!(hf >= 0))
        {
            hf = 0;
        }
        if (!(hf <= 100))
        {
            hf = 100;
        }
        Vector3 screenPosition;
        if (harf == 0)
        {
            Rect rect = guiTexture.pixelInset;
            rect.width = hf;
            guiTexture.pixelInset = rect;
        }
        // Half mode: half of the width (max 50 px) and 5 px tall, for small bars.
        if (harf == 1)
        {
            Rect rect = guiTexture.pixelInset;
            rect.width = hf / 2;
            guiTexture.pixelInset = rect;
            rect = guiTexture.pixelInset;
            rect.height = 5;
            guiTexture.pixelInset = rect;
        }
        if (autoposition == 1)
        {
            screenPosition = Vector3.zero;
            // The bar's inset corner follows the target's screen point each frame through the
            // camera object named "Main Camera".
            screenPosition = (GameObject.Find("Main Camera").camera.WorldToScreenPoint(target.transform.position));
            Rect inset = gameObject.guiTexture.pixelInset;
            inset.x = screenPosition.x;
            gameObject.guiTexture.pixelInset = inset;
            inset = gameObject.guiTexture.pixelInset;
            inset.y = screenPosition.y;
            gameObject.guiTexture.pixelInset = inset;
        }
    }

    public virtual void Main()
    {
        target = transform.parent.gameObject;
    }
}
