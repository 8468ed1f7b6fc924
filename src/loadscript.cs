using UnityEngine;

public class loadscript : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Invoke runs on scaled time, so a zero time scale would hold back loadnext.
		Time.timeScale=1;
		Invoke("loadnext",6);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void loadnext()
	{
		Application.LoadLevel(1);
	}
}
