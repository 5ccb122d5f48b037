/*
 * Controls which of five child visuals a plate shows and what kind it reports. On enable the
 * choice lock is cleared; shortly after, a plate left of x = 1 hides every child, and any other
 * plate shows the child for its current kind. chose picks a visual for a requested kind and then
 * locks the choice. For kamatis requests, minigame2's score can switch the visual to bulok or
 * mangga, or the whole result to bawang. checkKungAnoNakuwa reports the kind only while the plate
 * sits exactly at the x position for the current jump.
 */
using UnityEngine;


public class bawangObj : MonoBehaviour 
{
	public GameObject bonus;
	public GameObject bawang;
	public GameObject kamatis;
	public GameObject mangga;
	public GameObject bulok;

	public bool alreadyChose;


	public string kind = "bawang"; //bawang //kamatis //bonus
	string chosenKind;


	// Use this for initialization
	void Start () 
	{
		kind = "bawang";
	}

	public void OnEnable()
	{
		alreadyChose = false;
		// The check runs 0.01 s after enabling, so a move made right after enabling still affects
		// which children appear.
		Invoke ("checkApearance", 0.01f);
	}

	void checkApearance()
	{
		if (gameObject.transform.position.x < 1)
		{
			bawang.SetActive (false);
			kamatis.SetActive (false);
			bonus.SetActive (false);
			mangga.SetActive (false);
			bulok.SetActive (false);
		} 
		else 
		{
			setWhatKind ();
		}
	}

	public void setWhatKind()
	{
        // Once chose has run, later setWhatKind calls keep its visuals; only OnEnable lifts the
        // lock.
        if (alreadyChose)
        {
            return;
        }
		bawang.SetActive (false);
		kamatis.SetActive (false);
		bonus.SetActive (false);
		mangga.SetActive (false);
		bulok.SetActive (false);

		// mangga and bulok have no case here, so any kind other than the three listed leaves every
		// child hidden.
		switch (kind) 
		{
			case "bawang":
			bawang.SetActive (true);
			break;

			case "kamatis":
			kamatis.SetActive (true);
			break;

			case "bonus":
			bonus.SetActive (true);
			break;
		}
	}

	void setKindFromChosen()
	{
		kind = chosenKind;
	}

	public void chose(string _kind)
	{
		bawang.SetActive (false);
		kamatis.SetActive (false);
		bonus.SetActive (false);
		mangga.SetActive (false);
		bulok.SetActive (false);

		switch (_kind) 
		{
		case "bawang":
			bawang.SetActive (true);
			kind = "bawang";
			break;

		case "kamatis":

			// At score 18 or more, bulok shows unless randomInt(1, 5) returns 1; below 18 the
			// kamatis child shows.
			if (lorravelTools.randomInt (1, 5) != 1 && minigame2.instance.score >= 18)
				bulok.SetActive (true);
			else
				kamatis.SetActive (true);

		////chance of mango
		if (lorravelTools.randomInt (1, 2) == 1 && minigame2.instance.score >= 30) 
		{
			// At score 30 or more, a randomInt(1, 2) result of 1 replaces either tomato visual
			// with mangga.
			kamatis.SetActive (false);
			bulok.SetActive (false);
			mangga.SetActive (true);
		}
				// A last roll turns the plate into bawang unless it comes up 1. The upper bound is 5
				// below score 8 and 3 or 4 from then on, so tomato, rotten and mango get more
				// frequent at higher scores.
				int randomSiKamatisOrNot = 5;

				if (minigame2.instance.score >= 8) 
				{
					
					randomSiKamatisOrNot = lorravelTools.randomInt (3, 4);
				}

				if (lorravelTools.randomInt (1, randomSiKamatisOrNot) != 1) 
				{
					//BAWANG, NO MANGO OR KAMITIS
					kamatis.SetActive(false);
					bulok.SetActive(false);
					mangga.SetActive(false);
					bawang.SetActive(true);
					// _kind is rewritten so that kind and chosenKind both record bawang to match
					// the visual; bulok and mangga picks still record kamatis.
					_kind = "bawang";
				}



			kind = _kind;
			break;

		case "bonus":
			bonus.SetActive (true);
			kind = "bonus";
			break;
		}

		chosenKind = _kind;
		// kind is written again from chosenKind after 0.1 s, so any change made to kind in between
		// is overwritten.
		Invoke ("setKindFromChosen", 0.1f);
		alreadyChose = true;
	}

    public void disableNungKinuwa()
    {
        bawang.SetActive(false);
        bonus.SetActive(false);
        kamatis.SetActive(false);
    }

	public string checkKungAnoNakuwa()
	{
        int _kung_anong_xposition_dapat;

        // jump1 expects the plate at x = 1, and any other jumpKind expects x = 3.
        if (minigame2.instance.jumpKind == "jump1")
        {
            _kung_anong_xposition_dapat = 1;
        }
        else 
        {
            _kung_anong_xposition_dapat = 3;
        }


		// This is an exact float comparison, so the plate must sit exactly on 1 or 3.
		if(gameObject.transform.position.x == _kung_anong_xposition_dapat)
		{
			return kind;
		}

		return "notOnTheGetArea";
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
}
