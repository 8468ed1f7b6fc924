using UnityEngine;

public class coinroatation : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Spins 400 degrees a second about world up, so tilted coins still turn level.
		transform. Rotate (0, 400 * Time.deltaTime, 0 ,Space. World);
	}
}
