using UnityEngine;

public class FireBall : MonoBehaviour {

	// Fireball is launched from player when player hits the fireBall collider
	void OnTriggerEnter(Collider other)
	{
		// Only the fireball collider tag launches the ball; other triggers are ignored.
		if (other.tag == "FireBallCollider")
		{
			int thrust = 1500;
			// This is a single Force-mode push: with mass 1 and a 0.02 s physics step, 1500 adds
			// 30 units/s along local up.
			GetComponent<Rigidbody>().AddForce(transform.up * thrust);
		}
	}
}
