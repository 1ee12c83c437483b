/*
 * Turns contact with items named "item1(Clone)" into a power-up: the item is destroyed,
 * player_powerup.power_up is called and descnt counts the power-ups.
 */
using System;

using UnityEngine;

[Serializable]
public class hit_usuba : MonoBehaviour
{
    public int flg;
    public int descnt;
    public object nowtmp;
    public object oldtmp;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "item" && hit.gameObject.name == "item1(Clone)")
        {
            // A delegate bound to the item's GetInstanceID; two such delegates compare equal when
            // bound to the same item, so a second contact with the item just handled adds no
            // power-up.
            nowtmp = new Func<int>(hit.gameObject.GetInstanceID);
            Destroy(hit.gameObject);
            if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(nowtmp, oldtmp))
            {
                ((player_powerup) gameObject.GetComponent(typeof(player_powerup))).power_up();
                descnt++;
                print(descnt);
            }
            oldtmp = nowtmp;
        }
    }
}
