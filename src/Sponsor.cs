using UnityEngine;

public class Sponsor : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}

	public void gotoGame()
	{
		// Loads the scene at build index 1 in Build Settings.
		Application.LoadLevel (1);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
