/*
 * Drives the player boat and its race UI. Button callbacks set flags such as moveboat, rightmov
 * and leftmov, and Update turns them into motion each frame. Speed is changed per frame but
 * applied per second, and turns run at 40 degrees per second. The "chnge" PlayerPrefs key switches
 * between on-screen turn buttons and tilt steering. Collisions ground the boat and take health for
 * "powerdown" objects, and jump swaps to Camera1 until the boat is grounded again. The remaining
 * methods pause, resume, reload or leave the scene. They also set the static levlshow that
 * Mainmenue reads.
 */
using UnityEngine;

using UnityEngine.UI;

public class superboatmove : MonoBehaviour
{
	public Camera Main, Camera1;

	/// <summary>
	/// Static, so every instance shares it. Any collision sets it true and jump sets it false.
	/// </summary>
	public static bool IsGrounded = true;
	float speed;
  public GameObject pausepannal;
	public float Seconds;
	public GameObject PauseButton;
	public GameObject powerdown;

	public GameObject soundon,soundoff;
	public bool playCheck;

	public GameObject boat;

	public bool breakCheck;
	public GameObject helpbar;
	public GameObject Envirnoment;

	public static bool levlshow;
	bool moveboat ,rightmov,leftmov;
	public GameObject rbtn ,lbtn;
	public Texture heath;
	public Rect Speedrect ;
	public Slider healthslider;
	/// <summary>
	/// Each "powerdown" hit removes 5. From 100, the nineteenth hit leaves 5, which is below 10 and
	/// fails the level.
	/// </summary>
	public int health=100;
	void Start ()
	{

		speed = 0;
		moveboat = false;
		levlshow = false;
		Main.enabled = true;
		Camera1.enabled = false;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen. sleepTimeout = SleepTimeout.NeverSleep;
		playCheck = false;
		breakCheck=false;
		powerdown.SetActive (false);
		Envirnoment.SetActive (true);
	}
	public void playboat()
	{
		playCheck = true;
		breakCheck = false;
	}
	public void stopboat()
	{
		playCheck = false;
	}
	public void breakboat()
	{
		breakCheck = true;
	}
	// Update is called once per frame
	void Update ()
	{
		// Adds 2 per frame while under 55, so from rest speed peaks at 56: 54 passes the check and
		// gets 2 more.
		if (moveboat == true && speed < 55)
    	{
				speed += 2f;

		}

		if (moveboat == false)
		{
			speed -= 0.2f;

		}
		// Keeps the decay from the line above and the 1 that brkbtn subtracts from producing a
		// negative speed and backward motion.
		if (speed < 0) {
			speed =0;
		}

		if (rightmov == true) {
			transform.Rotate (Vector3.up * Time.deltaTime * 40f);
		}

		if (leftmov == true) {
			transform.Rotate (Vector3.down * Time.deltaTime * 40f);
		}





		transform.Translate (Vector3.forward * Time.deltaTime * speed);
		// With 0 the turn buttons are shown and steering comes from rightmov and leftmov. With 1
		// the buttons are hidden and tilt steers.
		if (PlayerPrefs.GetInt ("chnge") == 0) {
			rbtn.SetActive (true);
			lbtn.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("chnge") == 1) {
			
		// Tilt below 0.015 is ignored. Otherwise the turn is acceleration.x times 100 degrees per
		// second, so a tilt of 0.3 turns 30 degrees per second.
		if (Mathf.Abs (Input.acceleration.x) > 0.015) {
			gameObject.transform.Rotate (new Vector3 (0, Input.acceleration.x * 100 * Time.deltaTime, 0));
			} else {
			gameObject.transform.Rotate (new Vector3 (0, 0, 0));
			}
			rbtn.SetActive (false);
			lbtn.SetActive (false);
		}

	}

	public void rightenter()
	{
		rightmov = true;
	}
	public void rightexit(){
		rightmov = false;

	}
	public void leftenter(){
		leftmov = true;

	}
	public void leftexit(){
		leftmov = false;
	}

	void OnGUI()
	{

	if (IsGrounded == true) {
			Main.enabled = true;
			Camera1.enabled = false;
		}


	}

	public void OnCollisionEnter (Collision col )
	{
		// Any touch means the boat is down again, so it can jump.
		IsGrounded = true;
		// IsGrounded is already true here, so a "powerdown" hit also grounds the boat.
		if (col.collider.tag == "powerdown") {
			health -= 5;
			healthslider.value =health;
			if (health < 10) {

				Time.timeScale = 0; 
				LevelFailed ();
			}
		}
	}



	public void jump(){
		if (IsGrounded == true) {
			// A single displacement rather than a force: at 60 frames per second it lifts the boat
			// about 0.67 units.
			transform.Translate (Vector3.up * Time.deltaTime * 40f);
			IsGrounded = false;
			// Camera1 shows the jump until the next collision grounds the boat, when OnGUI gives the
			// view back to Main.
			Main.enabled = false;
			Camera1.enabled = true;
		}

	}
	public void play()
	{
		Application.LoadLevel("boat race");
		Time.timeScale =1;
	}
	public void pause(){

      pausepannal.SetActive(true);
		Time.timeScale =0;
	}
	public void help()
	{
		helpbar.SetActive (true);
	}
	void Quit()
	{
		Application.Quit ();
	}
	public void resume(){
		Time.timeScale =1;
		pausepannal.SetActive(false);
	}
	public void restart(){
		// The current scene is reloaded by its build index, and time is restored to 1 because a
		// pause or failure may have left it at 0.
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale =1;
	}
	public void Next()
	{
		Application.LoadLevel("Menu");
		// This makes Mainmenue.Start open the level panel directly and then clear the flag.
		levlshow = true;
		Time.timeScale = 1;
	}

	public void menu(){
		Application.LoadLevel("Menu");
		Time.timeScale = 1;

	}
	void rateus(){

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.naturalmotion.myhorse&hl=en");
	}
	void moregames(){
		Application.OpenURL ("https://play.google.com/store/apps/category/GAME?hl=en");
	}

	/// <summary>
	/// Writes 1, the value Mainmenue and gameover read as muted.
	/// </summary>
	public void soundonn(){
		soundon.SetActive (false);
		soundoff.SetActive (true);
		AudioListener.pause =true;
		PlayerPrefs.SetInt ("sound", 1);

	}
	public void soundofff(){
		soundon.SetActive (true);
		soundoff.SetActive (false);
		AudioListener.pause =false;
		PlayerPrefs.SetInt ("sound", 0);
	}
	public void LevelFailed()
	{

		powerdown.SetActive (true);
		Time.timeScale =0;




	}
	public void raceenter()
	{
		moveboat =true;

	}
	public void raceexit()
	{
		moveboat =false;

	}
	public void brkbtn()
	{
		speed-=1;

	}

	public  void chngcntrl()
	{
		// Flips "chnge" between 0 and 1. An unset key reads as 0, and any other stored value is
		// left unchanged.
		if (PlayerPrefs.GetInt ("chnge") == 0) {
			PlayerPrefs.SetInt ("chnge", 1);
		} else if (PlayerPrefs.GetInt ("chnge") == 1) {
			PlayerPrefs.SetInt ("chnge", 0);
		}
	}
}
