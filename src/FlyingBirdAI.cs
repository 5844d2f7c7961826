/*
 * Flies a bird toward the object tagged Pos, turning smoothly and speeding up while it faces the
 * target. Any nonzero isDead plays the fall animation instead, and touching a Desert-tagged object
 * destroys the bird.
 */
using UnityEngine;

public class FlyingBirdAI : MonoBehaviour
{

    public int isDead;
    public GameObject targetObject;
    public float rotationSpeed;
    public float accelerate;
    // Use this for initialization
    void Start ()
    {
        isDead = 0;
        targetObject = GameObject.FindGameObjectWithTag("Pos");

        rotationSpeed = 1;
        accelerate = 1.8f;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (isDead == 0)
        {
            
            GetComponent<Animation>().CrossFade("fly");
            Quaternion rotation = Quaternion.LookRotation(targetObject.transform.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationSpeed);

            Vector3 direction = (targetObject.transform.position - transform.position);

            float accelDotDir = Vector3.Dot(direction.normalized, transform.forward);
            // With accelerate at 1.8 and the dot product between -1 and 1, speed runs from 0.8
            // units per second when flying away to 2.8 when heading straight at the target.
            float speed = accelerate + accelDotDir;

            transform.Translate(0, 0, Time.deltaTime * speed);
        }
        else
        {
            GetComponent<Animation>().CrossFade("deathGoToFall");
        }

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Desert")
        {
            Destroy(gameObject);

        }
    }


}
