using UnityEngine;

public class MovingEnemy : MonoBehaviour
{

    Vector3 originalPos;		//The object's original position
    Vector3 desiredPos;			//The object's desired position

    public float speed;			//Speed of object
    public float timeDelay;		//The time delay before the object moves


    void Start()
    {
        originalPos = transform.position;								//Object's original position
        // The bob target is 2 units straight above the start.
        desiredPos = new Vector3(transform.position.x, transform.position.y + 2f, transform.position.z);//Object's desired position
    }

    void Update()
    {
        // The timer keeps counting below zero; that negative value drives the bob phase.
        timeDelay -= Time.deltaTime;		//starts countdown for the time(s) while object waits

        // PingPong is near 0 just past zero, so motion begins at the start point. One up-and-down
        // cycle takes 2/speed seconds, so speed 0.5 gives 4 s.
        if (timeDelay < 0)		//When timer is below 0
        {
            //Object moves between its orginal position and desired postion according to delta time and speed
            transform.position = Vector3.Lerp(originalPos, desiredPos, Mathf.PingPong(timeDelay * speed, 1f));
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "EnemyCollider")
        {
            Destroy(gameObject);
        }
    }
}
