using UnityEngine;

/// <summary>
/// Round director: runs each round's appearances (distractions of the selected background, its
/// decoy, the rotten bawang) one after another, then shows the bawang to strike.
/// </summary>
public class AppearanceControl : MonoBehaviour {

	public static AppearanceControl instance;

	public int SELECTED_INDEX;			//chosen background 0-2

	public float apearanceSec;			//how long the current appearance lasts; moveItemN sets it

	public GameObject[] backgrounds;	//BG1_setup, BG2_setup, BG3_setup objects, by SELECTED_INDEX
	public GameObject[] panggulo;		//decoys by SELECTED_INDEX, as playSoundForFailAnimation voices them: 0 kamatis, 1 mangga, 2 popcorn
	public GameObject rottenBawang;
	public GameObject bawangGmObj;

	public bool appearingRottenBawang;
	public bool isPangguloLitaw;

	private int appearancesLeft;

	void Start () {
		instance = FindObjectOfType(typeof(AppearanceControl)) as AppearanceControl;
	}

	/// <summary>
	/// Manager.INITIALIZE_START: only the selected background shows, at its rest pose, and
	/// nothing is on the table yet.
	/// </summary>
	public void startNow(){
		for(int i = 0; i <= backgrounds.Length - 1; i++){
			backgrounds[i].SetActive(i == SELECTED_INDEX);
		}
		clearRound();
	}

	// The bawang sits on the table through the intro; GameVars.playRoundText hides it.
	public void showStartingBawang(){
		bawangGmObj.SetActive(true);
	}

	/// <summary>
	/// GameVars.startPlayPanggulo and nextRound: two to five appearances, then the bawang.
	/// </summary>
	public void playItem(){
		appearancesLeft = lorravelTools.randomInt(2, 5);
		nextAppearance();
	}

	void nextAppearance(){
		// A faked lag in a match holds the round until it is lifted; the flag can outlive a match.
		if(GameVars.instance.GAME_IS_PAUSED && GameVars.instance.isFindAMatchMode){
			Invoke("nextAppearance", 0.25f);
			return;
		}

		if(appearancesLeft <= 0){
			showBawang();
			return;
		}
		appearancesLeft--;

		hideItems();

		// One in five the decoy, one in five the rotten bawang, else a distraction of the
		// background (6 on BG1, 5 on BG2 and BG3), which sets apearanceSec itself.
		switch(lorravelTools.randomInt(1, 5)){
			case 1:
				panggulo[SELECTED_INDEX].SetActive(true);
				isPangguloLitaw = true;
				apearanceSec = 1.2f;
				break;
			case 2:
				rottenBawang.SetActive(true);
				appearingRottenBawang = true;
				apearanceSec = 1.2f;
				break;
			default:
				int n = lorravelTools.randomInt(1, SELECTED_INDEX == 0 ? 6 : 5);
				backgrounds[SELECTED_INDEX].SendMessage("moveItem" + n);
				break;
		}

		letOthersReact();

		Invoke("nextAppearance", apearanceSec);
	}

	/// <summary>
	/// The last appearance of playItem, and GameVars.showTheBawang after a wrong strike: the
	/// other side must be able to strike, so pressing is opened again.
	/// </summary>
	public void showBawang(){
		CancelInvoke("nextAppearance");

		hideItems();
		bawangGmObj.SetActive(true);

		GameVars.instance.nakalitawNaAngBawang = true;
		GameVars.instance.pwedeNaPumindot = true;

		letOthersReact();
	}

	// Each appearance has its sound and gives the computer or the online opponent its chance to
	// react or err; each returns at once outside its own mode.
	void letOthersReact(){
		SoundSystem.instance.playAudioClip(SoundSystem.instance.soundLitawItems, 1f, false);
		Computer.instance.CHECK_COMP_ACTION();
		MultiplayerAi.instance.CHECK_ACTION();
	}

	// On a wrong strike. The flag stays up: playSoundForFailAnimation reads it 0.4 s later to
	// choose the voice line; the next appearance or showBawang clears it.
	public void disablePanggulo(){
		panggulo[SELECTED_INDEX].SetActive(false);
	}

	public void disableRottenBawang(){
		rottenBawang.SetActive(false);
	}

	public void cancelAllIvoke(){
		CancelInvoke("nextAppearance");
		CancelInvoke("playItem");
	}

	/// <summary>
	/// GameVars.nextRound runs 0.5 s before the round text; the appearances start again after the
	/// round and fight texts, as the intro does about 3 s after its round text.
	/// </summary>
	public void nextRound(){
		clearRound();
		Invoke("playItem", 3.5f);
	}

	// The flappy mini game plays without the backgrounds.
	public void disableBgItems(){
		for(int i = 0; i <= backgrounds.Length - 1; i++){
			backgrounds[i].SetActive(false);
		}
	}

	void clearRound(){
		cancelAllIvoke();
		backgrounds[SELECTED_INDEX].SendMessage("reset");
		hideItems();
		bawangGmObj.SetActive(false);
	}

	void hideItems(){
		for(int i = 0; i <= panggulo.Length - 1; i++){
			panggulo[i].SetActive(false);
		}
		rottenBawang.SetActive(false);
		isPangguloLitaw = false;
		appearingRottenBawang = false;
	}

	void Update () {
	
	}
}
