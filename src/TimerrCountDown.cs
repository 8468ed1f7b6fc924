/*
 * Counts Seconds down by frame time while Time.timeScale is 1 and writes CurrentTimer and Seconds
 * into text each frame. Once Seconds reaches 0 it freezes time, shows Timeout and hides garhe. Any
 * timeScale other than 1 is forced to 0, so after a pause or timeout Update does no more counting
 * until other code sets it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerrCountDown : MonoBehaviour
{
	
	public  float Seconds;
	public float Minutes;
	public float CurrentTimer;
	public Text text;
	public GameObject Timeout;
	public GameObject garhe;
  bool isadshow;

  void Start () {
  isadshow =true;

  }
  public void Update () 
	{
    if(Time.timeScale == 1)
    {
		if (Seconds <= 0 ) 		
		{
			Time.timeScale =0;
			if (isadshow) {

				isadshow =false;

			}
			Timeout.SetActive (true);
			garhe.SetActive (false);
			if( Minutes >= 0) 
			{

				Minutes --;          
				CurrentTimer =0f;
				text.GetComponent<Text> ().text = "" + CurrentTimer.ToString ("f0") +
				"" + Seconds.ToString ("f0");

			}

			else 
			{

				Minutes = 0;
				Seconds = 0;
			
				text.GetComponent<Text> ().text =  "" + CurrentTimer.ToString ("f0") +
				"" + Seconds.ToString ("f0");
				GetComponent<Text>().text= "  " +  Minutes.ToString ("f0") + ""+ Seconds.ToString ("f0");


			}

		}
		else 
		{
			Seconds-= Time.deltaTime;
		}

		// Above 9 rounded seconds, "0:" is put between the two numbers. With CurrentTimer 0,
		// Seconds 12.4 shows "00:12" while 8.6 shows "09".
		if (Mathf.Round (Seconds) <= 9) {

			text.GetComponent<Text> ().text =  "" + CurrentTimer.ToString ("f0") +
			"" + Seconds.ToString ("f0");
		}
    	else {
		
    		text.GetComponent<Text> ().text =  "" + CurrentTimer.ToString ("f0") +
    			"0:" + Seconds.ToString ("f0");

    	}
    }
    else
    {Time.timeScale =0;}

	}


	
	public void TimerCount ()
	{
	

	}
}
