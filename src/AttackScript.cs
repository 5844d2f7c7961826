/*
 * Drives a wandering animal while isDead is 0. Each frame it counts timethink down, and at zero it
 * picks a new ground point near the Player-tagged object, then turns toward it and walks there. A
 * new target first switches to the turn speeds, and WaitForTurn, invoked three seconds later,
 * brings back the walk speeds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class AttackScript : MonoBehaviour
{

    public Vector3 targetPos = Vector3.zero;
    public int isDead;
    public int abForTime;
    public float totalTime;
    public int ab;


    //***********************************For running**********************************
    public float WalkSpeed;
    public float TurnSpeed;
    public float AnimalSpeed;
    public float AnimSpeed;
    public float AnimTurnSpeed;
    public float AnimWalkSpeed;


    public int timethink;
    public float distance;

    public Vector3 targetPosition;
  

    // Use this for initialization
    void Start ()
    {
        ab = 1;
        isDead = 0;
        totalTime = 8;
        distance = Vector3.Distance(transform.position, targetPos);



    }

	// Update is called once per frame
	void Update ()
    {

        if (isDead == 0)
        {
            
            if (timethink <= 0)
            {

                // Random.Range with int bounds excludes the upper bound, so the offset runs from
                // -400 to 399 units on x and z. A Player-tagged object must exist, or this line
                // throws.
                targetPosition.x = GameObject.FindGameObjectWithTag("Player").transform.position.x + UnityEngine.Random.Range(-400, 400);
                targetPosition.y = 0;
                targetPosition.z = GameObject.FindGameObjectWithTag("Player").transform.position.z + UnityEngine.Random.Range(-400, 400);
                // This is counted in frames, not seconds: 250 frames at 60 fps is about 4.2
                // seconds, and the first 3 of those use the turn speeds.
                timethink = UnityEngine.Random.Range(200, 300);

                AnimalSpeed = TurnSpeed;

                AnimSpeed = AnimTurnSpeed;
                Invoke("WaitForTurn", 3);
            }

            else
            {

                timethink--;
            }

            if (!GetComponent<Animation>().IsPlaying("walk"))
            {
                GetComponent<Animation>().CrossFade("walk", AnimSpeed);
            }


            // The target height is matched to the animal's so it only turns and moves on level
            // ground. Standing on its target, the animal keeps its heading.
            targetPosition.y = transform.position.y;
            Quaternion rot = targetPosition == transform.position ? transform.rotation : Quaternion.LookRotation((targetPosition - transform.position).normalized);
            // Lerp covers a deltaTime*2 share of the remaining angle each frame, so the turn slows
            // as it nears the target heading.
            transform.rotation = Quaternion.Lerp(transform.rotation, rot, Time.deltaTime * 2);
            // MoveTowards caps the step at the remaining distance, so the animal stops on the
            // target instead of overshooting it.
            transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * AnimalSpeed);
        }
    }

    IEnumerator Wait()
    {

        
        yield return new WaitForSeconds(2);
    }

    void WaitForTurn()
    {
        AnimalSpeed = WalkSpeed;

        AnimSpeed = AnimWalkSpeed;
    }
}
