/*
 * Draws an energy bar with IMGUI and moves playerEnergy up or down each frame while global.talking
 * is 0; a value of 1 fills the bar.
 */
using System;

using UnityEngine;

[Serializable]
public class hpbargui : MonoBehaviour
{
    public Texture2D bgImage;
    public Texture2D fgImage;
    public float xposi;
    public float yposi;
    public float xsize = 256f;
    public float ysize = 32f;
    public float plusminus;
    public float playerEnergy = 60f;

    public virtual void OnGUI()
    {
        GUI.BeginGroup(new Rect(xposi + 10, yposi + 10, xposi + xsize, yposi + ysize));
        GUI.DrawTexture(
            new Rect(xposi, yposi, xsize, ysize), 
            bgImage, 
            ScaleMode.StretchToFill, 
            true, 
            10.0f);
        // This inner group clips the foreground texture to playerEnergy times xsize plus xposi
        // pixels; with xposi 0, xsize 256 and playerEnergy 0.5, 128 of the 256 px show.
        GUI.BeginGroup(new Rect(1, 1, playerEnergy * xsize + xposi, yposi + 30));
        GUI.DrawTexture(
            new Rect(xposi, yposi, xsize, 30), 
            fgImage, 
            ScaleMode.StretchToFill, 
            true, 
            10.0f);
        GUI.EndGroup();
        GUI.EndGroup();
    }

    public virtual void Update()
    {
        if (global.talking == 0)
        {
            if (plusminus == 0 && playerEnergy < 1)
            {
                // Refilling stops once the value reaches 1; from 0 it takes about 3611 frames at
                // 0.000277 per frame.
                playerEnergy+=0.000277f;
            }
            if (plusminus == 1)
            {
                playerEnergy-=0.000277f;
            }
        }
    }

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
        // Any nonzero value divided by itself gives 1, so the bar starts full unless plusminus is
        // 0, which empties it.
        playerEnergy /= playerEnergy;
        if (plusminus == 0)
        {
            playerEnergy = 0;
        }
    }
}
