/*
 * Fires and moves the player's shots. While global.talking is 0, each Fire1 press picks a pattern
 * by global.nowpower from 1 to 7, instantiates shot prefabs and pushes them onto ins_array.
 * shot_move then moves every listed shot each frame with move_pattern1. It drops shots that are
 * gone or farther than shot_remove_distance from this object. shot_speed and shot_remove_distance
 * are shared by all live shots, so each pattern's settings also change shots already in flight.
 */
using System;
using UnityScript.Lang;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class shot : MonoBehaviour
{
    public GameObject shotpoint;
    public GameObject target;
    /// <summary>
    /// Holds every live shot; the patterns push onto it and only shot_move removes from it.
    /// </summary>
    public UnityScript.Lang.Array ins_array = new UnityScript.Lang.Array();
    public GameObject shot1_prefab;
    public GameObject shot2_prefab;
    /// <summary>
    /// Default speed and range; normal_1 sets neither, so after another pattern it fires with that
    /// pattern's last values, e.g. speed 50 and range 45 after normal_2_long.
    /// </summary>
    public int shot_speed = 20;
    public int shot_remove_distance = 20;
    private int shot_flg;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (global.talking == 0)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                // Values outside 1 to 7, including 0, match no branch, so Fire1 then spawns
                // nothing, though shot_move still runs.
                if (global.nowpower == 1)
                {
                    shot_set_normal_1();
                }
                if (global.nowpower == 2)
                {
                    shot_set_normal_1_long();
                }
                if (global.nowpower == 3)
                {
                    shot_set_normal_2();
                }
                if (global.nowpower == 4)
                {
                    shot_set_normal_2_long();
                }
                if (global.nowpower == 5)
                {
                    shot_set_circle_lv1();
                }
                if (global.nowpower == 6)
                {
                    shot_set_circle_lv2();
                }
                if (global.nowpower == 7)
                {
                    shot_set_circle2_lv1();
                }
                
            }
            // Runs every frame while not talking, fired or not; during talk the shots stay where
            // they are.
            shot_move();
        }
    }

    public virtual void shot_set_normal_1()
    {

        // Normal shots spawn at shotpoint with its rotation, while the circle patterns use this
        // object.
        GameObject game_obj =
            (GameObject) UnityEngine.Object.Instantiate(shot1_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
        ins_array.Push(game_obj);
    }

    public virtual void shot_set_normal_1_long()
    {
        shot_speed = 25;
        shot_remove_distance = 35;
        GameObject game_obj =
            (GameObject) UnityEngine.Object.Instantiate(shot1_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
        ins_array.Push(game_obj);
    }

    public virtual void shot_set_normal_2()
    {
        shot_speed = 30;
        shot_remove_distance = 20;
        GameObject game_obj =
            (GameObject) UnityEngine.Object.Instantiate(shot2_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
        ins_array.Push(game_obj);
    }

    public virtual void shot_set_normal_2_long()
    {
        shot_speed = 50;
        shot_remove_distance = 45;
        GameObject game_obj =
            (GameObject) UnityEngine.Object.Instantiate(shot2_prefab, shotpoint.transform.position, shotpoint.transform.rotation);
        ins_array.Push(game_obj);
    }

    public virtual void shot_move()
    {
        // cnt tracks the live index in ins_array of the shot being visited: with [A, B, C] and B
        // out of range, B is spliced at 1, cnt goes 1 to 0 to 1, and C, now at index 1, is next.
        int cnt = 0;
        // Walks a copy, so a splice below shifts no shot that is still to come.
        IEnumerator enumerator1 = UnityRuntimeServices.GetEnumerator(ins_array.ToBuiltin(typeof(GameObject)));
        while (enumerator1.MoveNext())
        {
            GameObject game_obj = (GameObject) enumerator1.Current;
            // The implicit bool of a Unity object is false once it has been destroyed.
            if (game_obj)
            {
                move_pattern1(game_obj);
                UnityRuntimeServices.Update(enumerator1, game_obj);
                // Range is measured from this object, not from shotpoint, and uses the current
                // shot_remove_distance.
                if (!(Vector3.Distance(game_obj.transform.position, gameObject.transform.position) <= shot_remove_distance))
                {
                    UnityEngine.Object.Destroy(game_obj);
                    UnityRuntimeServices.Update(enumerator1, game_obj);
                    // The entries after it move down one slot, so cnt steps back with them.
                    ins_array.splice(cnt, 1, new object[]{});
                    cnt--;
                }
            }
            else
            {
                // Shots destroyed by a hit are dropped too.
                ins_array.splice(cnt, 1, new object[]{});
                cnt--;
            }
            cnt++;
        }
    }

    public virtual void shot_set_circle_lv1()
    {
        // Circle level 1: four shot1 shots one radian apart at radius 1.3 around this object and 5
        // units up, speed 20, range 20.
        int num = 0;
        float start_rector = 0.0f;
        float step_rector = 0.0f;
        float radius = 0.0f;
        GameObject inst_obj = null;
        num = 4;
        // A step of one radian does not close a circle: four shots cover 0 to 3 radians, about 172
        // degrees.
        step_rector = 1;
        radius = 1.3f;
        shot_speed = 20;
        shot_remove_distance = 20;
        GameObject local_obj = null;
        local_obj = gameObject;
        int i = 0;
        while (i < num)
        {
            // Shot i sits at angle i radians: i 1 gives offsets cos(1)*1.3 ≈ 0.70 on x and
            // sin(1)*1.3 ≈ 1.09 on z.
            inst_obj =
                (GameObject) UnityEngine.Object.Instantiate(
                    shot1_prefab, 
                    new Vector3(
                        local_obj.transform.position.x + Mathf.Cos(start_rector) * radius, 
                        local_obj.transform.position.y + 5, 
                        local_obj.transform.position.z + Mathf.Sin(start_rector) * radius
                    )
                    , 
                    local_obj.transform.rotation
                );
            // Converts the angle to degrees with 3.14 for pi, then sets the yaw to 80 minus it:
            // angle 0 faces 80 degrees, angle 1 (about 57.3 degrees) faces about 22.7.
            float pos_angle = start_rector * 180 / 3.14f;
            float rot_angle = -pos_angle + 80;
            Vector3 game_eular_angles = inst_obj.transform.eulerAngles;
            game_eular_angles.y = rot_angle;
            inst_obj.transform.eulerAngles=(game_eular_angles);
            // Pushed like the other shots so shot_move moves and removes it.
            ins_array.Push(inst_obj);
            start_rector += step_rector;
            i++;
        }
    }

    public virtual void shot_set_circle_lv2()
    {
        int num = 0;
        float start_rector = 0.0f;
        float step_rector = 0.0f;
        float radius = 0.0f;
        GameObject inst_obj = null;
        // Same layout as level 1 with six shots, covering 0 to 5 radians (about 287 degrees), and
        // a range of 25.
        num = 6;
        step_rector = 1;
        radius = 1.3f;
        shot_speed = 20;
        shot_remove_distance = 25;
        GameObject local_obj = null;
        local_obj = gameObject;
        int i = 0;
        while (i < num)
        {
            inst_obj =
                (GameObject) UnityEngine.Object.Instantiate(
                    shot1_prefab, 
                    new Vector3(
                        local_obj.transform.position.x + Mathf.Cos(start_rector) * radius, 
                        local_obj.transform.position.y + 5, 
                        local_obj.transform.position.z + Mathf.Sin(start_rector) * radius
                    )
                    , 
                    local_obj.transform.rotation
                );
            float pos_angle = start_rector * 180 / 3.14f;
            float rot_angle = -pos_angle + 80;
            Vector3 game_eular_angles = inst_obj.transform.eulerAngles;
            game_eular_angles.y = rot_angle;
            inst_obj.transform.eulerAngles=(game_eular_angles);
            ins_array.Push(inst_obj);
            start_rector += step_rector;
            i++;
        }
    }

    /// <summary>
    /// Same layout as circle level 1 with four shot2 shots, speed 40 and range 30.
    /// </summary>
    public virtual void shot_set_circle2_lv1()
    {
        int num = 0;
        float start_rector = 0.0f;
        float step_rector = 0.0f;
        float radius = 0.0f;
        GameObject inst_obj = null;
        num = 4;
        step_rector = 1;
        radius = 1.3f;
        shot_speed = 40;
        shot_remove_distance = 30;
        GameObject local_obj = null;
        local_obj = gameObject;
        int i = 0;
        while (i < num)
        {
            inst_obj =
                (GameObject) UnityEngine.Object.Instantiate(
                    shot2_prefab, 
                    new Vector3(
                        local_obj.transform.position.x + Mathf.Cos(start_rector) * radius, 
                        local_obj.transform.position.y + 5, 
                        local_obj.transform.position.z + Mathf.Sin(start_rector) * radius
                    )
                    , 
                    local_obj.transform.rotation
                );
            float pos_angle = start_rector * 180 / 3.14f;
            float rot_angle = -pos_angle + 80;
            Vector3 game_eular_angles = inst_obj.transform.eulerAngles;
            game_eular_angles.y = rot_angle;
            inst_obj.transform.eulerAngles=(game_eular_angles);
            ins_array.Push(inst_obj);
            start_rector += step_rector;
            i++;
        }
    }

    public virtual void move_pattern1(GameObject gobj)
    {
        // Moves every Transform returned by GetComponentsInChildren, which includes the shot's
        // own, along its own forward by shot_speed times deltaTime; at speed 20 and 0.02 s that is
        // 0.4 units.
        if (gobj.GetComponentsInChildren(typeof(Transform)) != null)
        {
            UnityScript.Lang.Array objs_array = (UnityScript.Lang.Array) gobj.GetComponentsInChildren(typeof(Transform));
            Transform tmp_compo;
            IEnumerator enumerator1 = UnityRuntimeServices.GetEnumerator(objs_array);
            while (enumerator1.MoveNext())
            {
                tmp_compo = (Transform) enumerator1.Current;
                tmp_compo.position=(tmp_compo.position + tmp_compo.forward * Time.deltaTime * (float) shot_speed);
                UnityRuntimeServices.Update(enumerator1, tmp_compo);
            }
        }
        else
        {
            // Steps forward and turns the shot 10 degrees about y per call.
            gobj.transform.position=(gobj.transform.position + gobj.transform.forward * Time.deltaTime * (float) shot_speed);
            float angle_y = gobj.transform.eulerAngles.y + 10;
            Vector3 angles = gobj.transform.eulerAngles;
            angles.y = angle_y;
            gobj.transform.eulerAngles = angles;
        }
    }

    public virtual void move_pattern2(GameObject gobj)
    {
    }

    public virtual void move_pattern10(GameObject gobj)
    {
        // Moves forward at shot_speed and adds sin(Time.time*6)/10 to x, a sideways push of at
        // most 0.1 per call.
        gobj.transform.position=(gobj.transform.position + gobj.transform.forward * Time.deltaTime * (float) shot_speed);
        float pos_x = gobj.transform.position.x + Mathf.Sin(Time.time * 6) / 10;
        Vector3 position = gobj.transform.position;
        position.x = pos_x;
        gobj.transform.position = position;
    }
}
