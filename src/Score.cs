/*
 * Counts frames, and while Time.timeScale is 1 it copies that count into CurrentScore once per
 * second of timer t. highScore saves CurrentScore under "HighScore" when it beats the static
 * highscore.
 */
using UnityEngine;
using UnityEngine.UI;
public class Score : MonoBehaviour
{
	#region Fields

  public  int counter;
	public int CurrentScore=0;
	public Text txt;
	public Text text;
	public static int highscore;
	public float t=1f;
	public static int score=0;

	#endregion

	#region Methods

	// Use this for initialization
	void Start ()
	{

		// When no key is saved, the current static value is used as the default.
		highscore = PlayerPrefs.GetInt("HighScore", highscore);   
		UpdateScore();
	}


	// Update is called once per frame
 	void Update ()
	{	
		UpdateScore();
		t-=Time.deltaTime;
		counter++;
	}

	public void UpdateScore()
	{

		if(Time.timeScale == 1)
		{
			if (t<0)
			{ 
				CurrentScore = counter; 
				t=1;
			}
		}  


	}
	public void highScore()
	{
		if(CurrentScore > highscore)
		{
			highscore = CurrentScore;
			//Save new highscore using player prefs
			PlayerPrefs.SetInt("HighScore", CurrentScore);
			print("This is New High Score");
		}
	}

	#endregion
}
