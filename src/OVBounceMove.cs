using UnityEngine;

public class OVBounceMove : MonoBehaviour {

	bool isMoving;

	public Vector3 direction;
	public float speed;

	Rigidbody r;

	void Start(){
		r = GetComponent<Rigidbody>();
	}

	public void setMovement(bool newMovement){
		isMoving = newMovement;
		setMovement();
	}

	/// <summary>
	/// Stops the object, or moves it along direction at speed. For example, (1,0,0) at speed 2
	/// becomes a velocity of (2,0,0), and stays so on the next call.
	/// </summary>
	void setMovement(){
		//Force Movement
		if (!isMoving) {
			r.velocity = Vector3.zero;
			return;
		}

		direction = direction.normalized * speed;
		r.velocity = direction;
	}

	void OnCollisionEnter(Collision other){
		if (isMoving) {
						//Determine Direction based on Collision
						Debug.Log (other.contacts [0].normal);

						// Sets x or z to plus or minus speed from the sign of the contact normal.
						// Components within ±0.5 leave that axis unchanged, and y is never
						// changed.
						if (other.contacts [0].normal.x > 0.5f) {
								Debug.Log ("Hit Right");
								direction = new Vector3 (1 * speed, direction.y, direction.z);
						} else if (other.contacts [0].normal.x < -0.5f) {
								Debug.Log ("Hit Left");
								direction = new Vector3 (-1 * speed, direction.y, direction.z);
						}

						if (other.contacts [0].normal.z > 0.5f) {
								Debug.Log ("Hit Up");
								direction = new Vector3 (direction.x, direction.y, 1 * speed);
						} else if (other.contacts [0].normal.z < -0.5f) {
								Debug.Log ("Hit Down");
								direction = new Vector3 (direction.x, direction.y, -1 * speed);
						}

						r.velocity = direction;
				}
	}
}
