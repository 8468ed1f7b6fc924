using UnityEngine;
using UnityEngine.UI;
public class coingetting : MonoBehaviour {
	int coinscore;
	public Text cointxt;
	// Use this for initialization
	void Start () {
		coinscore = 0;

	
	}
	
	// Update is called once per frame
	 void Update () {
		// Each coin shows as 10 points, so 3 coins display 30.
		cointxt.text=(coinscore * 10).ToString();
		print("i m coin"+coinscore);
	}

	
	void OnCollisionEnter (Collision col )
	{

		if(col.gameObject.tag=="coins")
		{
			coinscore++;
			Destroy(col.gameObject);
		}
	}

}
