/*
 * Handles trigger contacts for an attacking object and shows floating damage numbers.
 * OnTriggerEnter spawns effect1prefab at the bone found by name. For objects tagged "enemy" it
 * also knocks the target back with iTween and sends ApplyCombo to the combo component on the
 * object named "buki". The damage_effect coroutine puts a text prefab loaded from Resources at the
 * "damageposition" object, writes the damage value into it and destroys it five seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class hit_hantei : MonoBehaviour
{
    public int power = 150;
    public System.Object damage_prefab;
    public int lvup_flg;
    [NonSerialized]
    public static int gameover_flg;
    public int cooltime = 4;
    public int coolcount;
    public int bossdestroy;
    private int damage;
    public GameObject effect1prefab;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider hit)
    {
        Instantiate(effect1prefab, GameObject.Find("Bone_001_L_006").transform.position, transform.rotation);
        if (hit.gameObject.tag == "enemy")
        {
            // MoveAdd by forward times -10 over 2 seconds slides the enemy 10 units back, against
            // this object's facing.
            iTween.MoveAdd(hit.gameObject, transform.forward * (-10), 2);
            GameObject.Find("buki").GetComponent("combo").SendMessage("ApplyCombo");
            UnityEngine.Object.Instantiate(
                               effect1prefab, 
                               GameObject.Find("Bone_001_L_006").transform.position, 
                               transform.rotation
                           );
        }
    }

    public virtual IEnumerator damage_effect(System.Object damage)
    {
        UnityEngine.Object damage_text_obj = Instantiate(
                                    Resources.Load("text_damage_prefab"), 
                                    GameObject.Find("damageposition").transform.position, 
                                    GameObject.Find("damageposition").transform.rotation
                                );
        System.Object randx = null;
        // Integer Random.Range excludes the maximum, so the name is a number from 0 to 19999; the
        // Find below reaches the new text object through that name.
        randx = UnityEngine.Random.Range(0,20000);
        damage_text_obj.name = (randx).ToString();
        ((TextMesh) GameObject.Find(damage_text_obj.name).GetComponent(typeof(TextMesh))).text = (damage).ToString();
        yield return new WaitForSeconds(5);
        UnityEngine.Object.Destroy(damage_text_obj);
    }
}
