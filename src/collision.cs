/*
 * Counts checkpoints. Each collision with a collider tagged "cp" adds one to the "cpcounter"
 * PlayerPrefs key and destroys that object, and Start resets the key to 0. gameover reads this key
 * to decide a win.
 */
using UnityEngine;
using UnityEngine.UI;
public class collision : MonoBehaviour {
	public GameObject az1;
	public static int cpcounter;
	public Text text;
	public int target;
	// Use this for initialization
	void Start ()
	{
		cpcounter = 0;
		PlayerPrefs.SetInt ("cpcounter", 0);
		az1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		print ("cpcounter " + PlayerPrefs.GetInt ("cpcounter"));
  
		
	}

	public void OnCollisionEnter (Collision col)
	{
		if(col.collider.tag  == "cp")
		{
			print("detecting");
			PlayerPrefs.SetInt ("cpcounter",PlayerPrefs.GetInt ("cpcounter")+1 );
		Destroy(col.gameObject);
		}

	}

}
