/*
 * On each click, switches a head image between two adjacent face sprites from minigame1, pops its
 * scale up from zero with a tween, shows the splash object and plays a squish sound. After 0.1 s
 * it asks minigame1 to check all heads. setRandom picks one of the same two faces at random.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickHead : MonoBehaviour 
{
	public Image mainImage;
	public GameObject splash;
	public int faceValue=1;

	// Use this for initialization
	void Start () 
	{
	}

	public void onClick()
	{
		// faceValue tracks the sprite: showing facesSprite[kindFaceCNT] sets it to 2 and showing
		// kindFaceCNT + 1 sets it to 1, so each click flips to the other face.
		if (faceValue == 1) 
		{
			mainImage.sprite = minigame1.instance.facesSprite [minigame1.instance.kindFaceCNT];
			faceValue = 2;
		} 
		else 
		{
			mainImage.sprite = minigame1.instance.facesSprite [minigame1.instance.kindFaceCNT+1];
			faceValue = 1;
		}

		splash.SetActive (true);

		lorravelTools.setScaleXY (gameObject, 0, 0);
		lorravelTools.tweenScale (gameObject, 0.25f, 0.683f, 0.683f, 0f, "expo", true);

		// The head check runs 0.1 s after the sprite and faceValue change.
		Invoke ("computeIfOk", 0.1f);

		SoundSystem.instance.playAudioClip (SoundSystem.instance.soundSquish, 1, false);
	}

	public void computeIfOk()
	{
		minigame1.instance.computeHeadsIfOk ();
	}

	public void setRandom()
	{
		if (lorravelTools.randomInt (1, 2) == 1) 
		{
			mainImage.sprite = minigame1.instance.facesSprite [minigame1.instance.kindFaceCNT];
			faceValue = 2;
		} 
		else 
		{
			mainImage.sprite = minigame1.instance.facesSprite [minigame1.instance.kindFaceCNT+1];
			faceValue = 1;
		}

	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
