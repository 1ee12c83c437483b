/*
 * Reacts to what touches the player body: it keeps idle running, removes score items and takes hit
 * points off the status component on enemy contact. Each hit from an "enemy" or "enemyboss" lowers
 * hp by one. Below 1 it raises global.gameover, plays damage2 and asks "main" to run gameover with
 * 5.0. Otherwise it plays damage1, spawns damage_effect at "damageposition" and shakes the body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class hit_kagerou : MonoBehaviour
{
    public GameObject damage_effect;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Idle is restarted at half speed only while neither gameover nor clear is set and damage1
        // is not playing, so a hit animation plays out first.
        if (global.gameover == 0 && global.clear == 0 && !animation.IsPlaying("damage1"))
        {
            animation["idle"].speed = 0.5f;
            animation.Play("idle");
        }
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "scoreitem")
        {
            // OnTriggerEnter is a coroutine here, so the item is destroyed two seconds after
            // contact instead of at once.
            yield return new WaitForSeconds(2);
            Destroy(hit.gameObject);
        }
    }

    public virtual void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.tag == "enemy_item")
        {
        }
        if (hit.gameObject.tag == "enemyboss")
        {
            ((status) gameObject.GetComponent(typeof(status))).hp = ((status) gameObject.GetComponent(typeof(status))).hp - 1;
            if (((status) gameObject.GetComponent(typeof(status))).hp < 1)
            {
                // The flag only moves from 0 to 1, but damage2 and the gameover message go out on
                // every hit that leaves hp below 1; for example hp 1 drops to 0 and ends the game.
                if (global.gameover == 0)
                    global.gameover = 1;
                
                animation.Play("damage2");
                GameObject.Find("main").SendMessage("gameover", 5.0f);
            }
            else
            {
                animation.Play("damage1");
                Instantiate(
                    damage_effect, 
                    GameObject.Find("damageposition").transform.position, 
                    GameObject.Find("damageposition").transform.rotation);
                iTween.ShakePosition(
                    gameObject, 
                    new Vector3(1, 1, 1), 
                    0.9f);
            }
            // The boss is not destroyed: it is pushed 30 units along this object's forward over 5
            // seconds, while plain enemies are removed below.
            iTween.MoveAdd(hit.gameObject, transform.forward * 30, 5);
        }
        if (hit.gameObject.tag == "enemy")
        {
            ((status) gameObject.GetComponent(typeof(status))).hp = ((status) gameObject.GetComponent(typeof(status))).hp - 1;
            if (((status) gameObject.GetComponent(typeof(status))).hp < 1)
            {
                if (global.gameover == 0)
                    global.gameover = 1;
                animation.Play("damage2");
                GameObject.Find("main").SendMessage("gameover", 5.0f);
            }
            else
            {
                animation.Play("damage1");
                Instantiate(
                    damage_effect, 
                    GameObject.Find("damageposition").transform.position, 
                    GameObject.Find("damageposition").transform.rotation);
                iTween.ShakePosition(
                    gameObject, 
                    new Vector3(3, 3, 3), 
                    0.9f);
            }
            Destroy(hit.gameObject);
        }
    }
}
