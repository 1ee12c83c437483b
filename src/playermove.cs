/*
 * Moves a CharacterController with gravity and axis input in FixedUpdate, and plays walk, idle and
 * the atk3 attack. It keeps each axis within plus or minus its movelimit, and a limit of 0 turns
 * that axis check off. tmpx, tmpy and tmpz hold the last corrected position, used to undo a step
 * that crosses a limit.
 */
using System;

using UnityEngine;

[Serializable]
public class playermove : MonoBehaviour
{
    private Vector3 moveDirection = Vector3.zero;
    public float gravity = 20.0f;
    public float speed = 4;
    public float movelimit_x;
    public float movelimit_y;
    public float movelimit_z;
    private float tmpx;
    private float tmpy;
    private float tmpz;
    public virtual void Update()
    {
    }

    public virtual void Start()
    {

    }

    public virtual void FixedUpdate()
    {
        
        CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
        // Direction is rebuilt each step, so only gravity and this step's input move the
        // controller; nothing carries over between steps.
        moveDirection = Vector3.zero;
        moveDirection.y -= gravity;
        Vector3 inputVec = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        if (Input.GetButtonDown("Fire1"))
        {
            // The sound and a 13-unit forward lunge over 2 seconds happen only when atk3 is not
            // already playing; layer 2 lets atk3 override the walk and idle crossfades.
            if (!animation.IsPlaying("atk3"))
            {
                audio.Play();
                iTween.MoveAdd(gameObject, Vector3.forward * 13, 2);
            }
            animation["atk3"].layer = 2;
            animation["atk3"].speed = 2.0f;
            animation.Play("atk3");
        }
        if (inputVec.magnitude > 0.1f)
        {
            transform.rotation = Quaternion.LookRotation(inputVec);
            moveDirection += transform.forward * speed;
            animation["walk"].speed = 0.5f;
            animation.CrossFade("walk");
        }
        else
            animation.CrossFade("idle");
        controller.Move(moveDirection * Time.deltaTime);
        // A step that reaches or passes a limit puts that axis back to the previous step's value:
        // with movelimit_x 10, moving from x 9.8 to 10.1 snaps back to 9.8.
        if (movelimit_x != 0 && (gameObject.transform.position.x >= movelimit_x || gameObject.transform.position.x <= -movelimit_x))
        {
            Vector3 position = gameObject.transform.position;
            position.x = tmpx;
            gameObject.transform.position = position;
        }
        if (movelimit_y != 0 && (gameObject.transform.position.y >= movelimit_y || gameObject.transform.position.y <= -movelimit_y))
        {
            Vector3 position = gameObject.transform.position;
            position.y = tmpy;
            gameObject.transform.position = position;
        }
        if (movelimit_z != 0 && (gameObject.transform.position.z >= movelimit_z || gameObject.transform.position.z <= -movelimit_z))
        {
            Vector3 position = gameObject.transform.position;
            position.z = tmpz;
            gameObject.transform.position = position;
        }
        // Saved after the checks, so the next step's fallback is the corrected position; before
        // any step they are 0.
        tmpx = gameObject.transform.position.x;
        tmpy = gameObject.transform.position.y;
        tmpz = gameObject.transform.position.z;
    }
}
