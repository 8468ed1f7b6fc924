using UnityEngine;

/// <summary>
/// Empty component; attaching it adds no behaviour at runtime.
/// </summary>
public class Levelcomplete : MonoBehaviour
{
	// Use this for initialization
  void Start()
  {  
   
  }
  
  // Update is called once per frame
  void Update()
  {
	
	}
}
