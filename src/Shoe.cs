using UnityEngine;

public class Shoe : MonoBehaviour 
{
	int cnt;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnEnable()
	{
		// Reset on each enable so a reused shoe starts loud again.
		cnt = 0;
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		if (collision.gameObject.tag == "ground") 
		{
			cnt++;

			// The two 1.2 factors cancel, so volume is 1/cnt: 1.0, 0.5, 0.33 on the 1st, 2nd and
			// 3rd ground hit.
			float vol = 1f / (cnt * 1.2f);
			SoundSystem.instance.playAudioClip (SoundSystem.instance.shoeFall, vol * 1.2f, false);
		} 
	}
}
