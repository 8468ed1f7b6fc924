/*
 * Decides level completion when an object tagged "Player" touches this one. OnCollisionEnter only
 * sets iswin. The next Update compares the scene's build index with the "cpcounter" value that
 * collision counts up, and on a match shows Levelcomplete, stops time and may raise "lvl", which
 * Mainmenue reads to unlock level buttons. iswin is cleared after that single check, so a touch
 * made with the wrong checkpoint count does nothing until the player touches again. Each frame it
 * also mirrors the "sound" setting into AudioListener.pause, as Mainmenue does.
 */
using UnityEngine;

public class gameover : MonoBehaviour
{
	#region Fields

	public GameObject Levelcomplete;
	/// <summary>
	/// Set by a collision and consumed by the next Update, so each contact leads to exactly one
	/// check.
	/// </summary>
	bool iswin;

	#endregion

	#region Methods

	// Use this for initialization
	void Start ()
	{
		// Makes the scene run even if it was entered while time was frozen by a pause or an
		// earlier win.
		Time.timeScale =1;
		iswin =false;

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Values other than 0 and 1 leave the listener unchanged.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioListener.pause=false;
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {
			AudioListener.pause=true;
		}
		print ("win " + iswin);
		if (iswin == true) {

			// Scene 2 completes on contact alone. Later scenes also need cpcounter to equal the
			// build index minus one, so scene 5 needs 4.
			if (Application.loadedLevel == 2) {

				Time.timeScale =0;

				Levelcomplete.SetActive (true);

			
				// Stores the build index minus one as "lvl" where that raises it, so finishing scene 4
				// writes 3.
				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			// The count must match exactly, so in scene 3 one or three checkpoints never complete
			// the level. Mainmenue treats a "lvl" of n as n unlocked buttons, so finishing scene 5
			// (writing 4) enables lvlbtns[0] to lvlbtns[3].
			if (PlayerPrefs.GetInt ("cpcounter") == 2 && Application.loadedLevel == 3) {
				
				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl") && Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			if (PlayerPrefs.GetInt ("cpcounter") == 3 && Application.loadedLevel == 4) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				// "lvl" only grows. Finishing scene 4 when "lvl" is already 9 fails the comparison
				// and leaves 9 in place.
				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			if (PlayerPrefs.GetInt ("cpcounter") == 4 && Application.loadedLevel == 5) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			if (PlayerPrefs.GetInt ("cpcounter") == 5 && Application.loadedLevel == 6) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			if (PlayerPrefs.GetInt ("cpcounter") == 6 && Application.loadedLevel == 7) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			if (PlayerPrefs.GetInt ("cpcounter") == 7 && Application.loadedLevel == 8) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			if (PlayerPrefs.GetInt ("cpcounter") == 8 && Application.loadedLevel ==9) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}if (PlayerPrefs.GetInt ("cpcounter") == 9 && Application.loadedLevel == 10) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}if (PlayerPrefs.GetInt ("cpcounter") == 10 && Application.loadedLevel ==11) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			   if (PlayerPrefs.GetInt ("cpcounter") == 11 && Application.loadedLevel == 12) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}if (PlayerPrefs.GetInt ("cpcounter") == 12 && Application.loadedLevel == 13) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}if (PlayerPrefs.GetInt ("cpcounter") == 13 && Application.loadedLevel ==14) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}if (PlayerPrefs.GetInt ("cpcounter") == 14 && Application.loadedLevel == 15) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			// This is the highest scene handled. Build indices 0 and 1 and any above 16 never
			// complete through this script.
			if (PlayerPrefs.GetInt ("cpcounter") == 15 && Application.loadedLevel == 16) {

				Levelcomplete.SetActive (true);
				Time.timeScale =0;

				if (Application.loadedLevel > PlayerPrefs.GetInt ("lvl")) {
					PlayerPrefs.SetInt ("lvl", Application.loadedLevel - 1);
				}
			}
			// Cleared whether or not a branch matched, so a failed check needs a fresh contact.
			iswin = false; 
		}
	}






	void OnCollisionEnter (Collision collision)
	{
		// The tag is read from the other object, so only a collider tagged "Player" triggers the
		// check.
		if (collision.gameObject.tag == "Player") {
			iswin = true;
		}
	}

	#endregion
}
