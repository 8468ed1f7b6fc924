/*
 * Runs the main menu scene, switching among the hud, the level selection panel, the quit
 * confirmation panel and the loading panel. Each frame it copies two saved PlayerPrefs values into
 * the UI. "sound" picks the icon and mutes or unmutes the AudioListener, and "lvl" unlocks level
 * buttons. Start opens the level panel directly when superboatmove.levlshow is set, which
 * superboatmove.Next does before loading this scene. The Escape key opens or closes the quit panel
 * depending on isquit.
 */
using UnityEngine;
using UnityEngine.UI;
public class Mainmenue : MonoBehaviour {
	public GameObject hud, quitpanel,levelspanel,loading;
	public GameObject[] lvlbtns;
	/// <summary>
	/// True while the quit panel is hidden. Escape calls quit when it is true and no when it is
	/// false, and those two methods flip it.
	/// </summary>
	bool isquit;
	public GameObject soundon,soundoff;
	// Use this for initialization
	void Start () {
		if(superboatmove.levlshow)
		{
			levelspanel.SetActive(true);
		}
		// The static flag keeps its value across scene loads, so it is cleared here. A later
		// return through superboatmove.menu then shows the hud instead of the level panel.
		if(superboatmove.levlshow)
		{
			levelspanel.SetActive(true);
			superboatmove.levlshow=false;

		}
        isquit = true;
		hud.SetActive (true);

		quitpanel.SetActive (false);
		loading.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		// Only 0 and 1 are handled. Any other stored value leaves both icons and the listener as
		// they were.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			AudioListener.pause=false;
			soundon.SetActive (true);
			soundoff.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("sound") == 1) {
			AudioListener.pause=true;
			soundon.SetActive (false);
			soundoff.SetActive (true);
		}

		// A stored "lvl" of n makes the first n buttons interactable, so 3 enables lvlbtns[0] to
		// lvlbtns[2]. Buttons are only ever enabled here, and lvlbtns needs as many entries as the
		// highest "lvl" reached, up to 14.
		if (PlayerPrefs.GetInt ("lvl") >= 1) {
			lvlbtns[0].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 2) {
			lvlbtns[1].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 3) {
			lvlbtns[2].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 4) {
			lvlbtns[3].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 5) {
			lvlbtns[4].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 6) {
			lvlbtns[5].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 7) {
			lvlbtns[6].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 8) {
			lvlbtns[7].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 9) {
			lvlbtns[8].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 10) {
			lvlbtns[9].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 11) {
			lvlbtns[10].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 12) {
			lvlbtns[11].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 13) {
			lvlbtns[12].GetComponent<Button>().interactable=true;
		}
		if (PlayerPrefs.GetInt ("lvl") >= 14) {
			lvlbtns[13].GetComponent<Button>().interactable=true;
		}

		if (Input.GetKeyDown (KeyCode.Escape) && isquit) {
			quit ();		
		} else  if (Input.GetKeyDown (KeyCode.Escape) && !isquit) {
			no ();		
		}
	}
	public void play(){
		hud.SetActive (false);
		levelspanel.SetActive (true);
	}
	public void quit()
	{
		quitpanel.SetActive (true);
		hud.SetActive (false);
		isquit = false;

	}
	public void yes()
	{
		Application.Quit ();
	}
	public void no()
	{
		quitpanel.SetActive (false);
		hud.SetActive (true);
		isquit = true;
	}

	/// <summary>
	/// lvl is passed to Application.LoadLevel as a build index, and the loading panel is shown
	/// after the load is requested.
	/// </summary>
	public void levelselection(int lvl){

		Application.LoadLevel (lvl);
		loading.SetActive (true);
	}
	public void rateus(){
		
		Application.OpenURL ("");
	}
	public void back(){
		levelspanel.SetActive (false);
		hud.SetActive (true);
	}
	/// <summary>
	/// Stores 1, which the next Update reads as muted and answers by showing the soundoff icon.
	/// soundofff stores 0 for the opposite.
	/// </summary>
	public void soundonn(){
		PlayerPrefs.SetInt ("sound", 1);
	}
	public void soundofff(){
		PlayerPrefs.SetInt ("sound", 0);
	}
}
