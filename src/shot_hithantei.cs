/*
 * Destroys this object when its trigger touches anything not tagged Player or playershot. If that
 * thing is tagged enemy or enemyboss, it sets rensaflg on that object's status component and
 * starts that object's hit_enemy death check.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class shot_hithantei : MonoBehaviour
{
	public shot_hithantei()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.tag != "Player")
		{
			if (hit.tag != "playershot")
			{
				UnityEngine.Object.Destroy(gameObject);
				if (hit.gameObject.tag == "enemy" || hit.gameObject.tag == "enemyboss")
				{
					((status)hit.gameObject.GetComponent(typeof(status))).rensaflg = 1;
					StartCoroutine_Auto(((hit_enemy)hit.gameObject.GetComponent(typeof(hit_enemy))).death_chk(hit.gameObject));
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
