/*
 * Moves the object between its starting height and two units below it, going down at 2 and up at 5
 * units per second. Start fixes both limits from the height the object has when the scene begins.
 */
using UnityEngine;

public class cubeupanddown : MonoBehaviour
{
	float speed;
	Vector3 direction;
	float min;
	float max;
	float units = 2;

	// Use this for initialization
	void Start ()
	{
		max = transform.position.y;
		min = transform.position.y - units;
		
		direction = Vector3.down;
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (direction == Vector3.down) {

			speed = 2f; 
				
		} else if (direction == Vector3.up) {

			speed = 5f;
						
		}
				
		transform.Translate (direction * speed * Time.deltaTime);
				
		if (transform.position.y >= max) {

			direction = Vector3.down;
				
		}
				
		if (transform.position.y <= min) {
				
			direction = Vector3.up;
				
		}
	}
}
