/*
 * Runs a two-player hero selection screen in which locked slots are bought with
 * GameVars.instance.TOTAL_BAWANG. Each player's chosen slot index and the x position of
 * containerToMove are kept in PlayerPrefs under keys prefixed by Manager.instance.saveFileName.
 * Start and OnShow reload the unlock flags, and selectHere buys or picks a slot. saveSelected
 * records the pick for whichever player is selecting, and updateSelected redraws the highlights
 * for that player alone.
 */
using UnityEngine;
using UnityEngine.UI;
public class HeroSelection : MonoBehaviour {

	public Text currentPlayerTxt;
	public SlotProperties[] slots;
	public int PL1_selectedSlotIndex;
	public int PL2_selectedSlotIndex;
	/// <summary>
	/// Assigned in Start by searching the scene, so it is null until Start has run.
	/// </summary>
	public static HeroSelection instance;
	public GameObject containerToMove;
	[System.Serializable]
	public class SlotProperties{
		public string name;
		public bool isLock;
		public Text price;
		public GameObject priceContainer;
		public GameObject blueSelectedBg;
		public GameObject greenSelectedBg;
		public Text selectedText;
		public GameObject selectedTxtContainer;

		public GameObject inGameHeroPL1;
		public GameObject inGameHeroPL2;
	}
	public  bool player1IsSelecting=true;
	void Start(){
		instance=FindObjectOfType(typeof(HeroSelection)) as HeroSelection;
		// GetInt returns 0 for a key never saved, so both players start on slot 0.
		PL1_selectedSlotIndex=PlayerPrefs.GetInt(Manager.instance.saveFileName+"save_select_player1_index");
		PL2_selectedSlotIndex=PlayerPrefs.GetInt(Manager.instance.saveFileName+"save_select_player2_index");

		// The loop starts at 2, so slots 0 and 1 keep the isLock value set in the inspector.
		for(int i=2;i<=slots.Length-1;i++){
			if(PlayerPrefs.GetInt(Manager.instance.saveFileName+"heroes_slot_"+i)==1){
				slots[i].isLock=false;
			}
		}
	}
		
	
	public void putPlayer2ManangalToAlice(){
		// Persists slot 1 for player 2 without calling updateSelected, so highlights change only
		// on the next redraw.
		PL2_selectedSlotIndex=1;
		PlayerPrefs.SetInt(Manager.instance.saveFileName+"save_select_player2_index",PL2_selectedSlotIndex);
	}


	public void OnShow(){
		// Unlike Start, this also hides the price of each bought slot.
		for(int i=2;i<=slots.Length-1;i++){
			if(PlayerPrefs.GetInt(Manager.instance.saveFileName+"heroes_slot_"+i)==1){
				slots[i].priceContainer.SetActive(false);
				slots[i].isLock=false;
			}
		}
		updateSelected();

		// The screen always reopens on player 1, and switchPlayerSelect redraws again and plays a
		// click.
		if(player1IsSelecting==false){
			switchPlayerSelect();
		}
	}
	public void updateSelected(){
		// Every slot's highlights and in-game hero objects are turned off first, so only the
		// current player's choice ends up shown.
		for(int i=0;i<=slots.Length-1;i++){
			slots[i].greenSelectedBg.SetActive(false);
			slots[i].blueSelectedBg.SetActive(false);
			slots[i].selectedTxtContainer.SetActive(false);

			slots[i].inGameHeroPL1.SetActive(false);
			slots[i].inGameHeroPL2.SetActive(false);
		}
		print(player1IsSelecting+"  "+PL1_selectedSlotIndex+"  "+PL2_selectedSlotIndex);

		if(player1IsSelecting==true){
			slots[PL1_selectedSlotIndex].greenSelectedBg.SetActive(true);
			slots[PL1_selectedSlotIndex].selectedTxtContainer.SetActive(true);
			slots[PL1_selectedSlotIndex].selectedText.text="PLAYER 1";
			// A stored x of 0 is treated as nothing saved, so a container saved at exactly 0 is
			// not moved.
			if(PlayerPrefs.GetFloat(Manager.instance.saveFileName+"container_x1")!=0){
				lorravelTools.setGameObjectX(containerToMove,PlayerPrefs.GetFloat(Manager.instance.saveFileName+"container_x1"),true);
			}
		}else{
			slots[PL2_selectedSlotIndex].blueSelectedBg.SetActive(true);
			slots[PL2_selectedSlotIndex].selectedTxtContainer.SetActive(true);
			slots[PL2_selectedSlotIndex].selectedText.text="PLAYER 2";
			if(PlayerPrefs.GetFloat(Manager.instance.saveFileName+"container_x2")!=0){
				lorravelTools.setGameObjectX(containerToMove,PlayerPrefs.GetFloat(Manager.instance.saveFileName+"container_x2"),true);
			}
		}
	}
	public void switchPlayerSelect(){
		print ("kalabaw123");
		if(player1IsSelecting==true){
			currentPlayerTxt.text="PLAYER 2";
			player1IsSelecting=false;
		}else{
			currentPlayerTxt.text="PLAYER 1";
			player1IsSelecting=true;
		}	
		updateSelected();
		SoundSystem.instance.playAudioClip(SoundSystem.instance.clickSound,1f,false);
	}

	public void selectHere(int index=0){
		if(slots[index].isLock==true){
			// The price is parsed from the label text; with TOTAL_BAWANG 500, a price of "300"
			// buys the slot, while 600 shows the not-enough message.
			if(GameVars.instance.TOTAL_BAWANG>=int.Parse(slots[index].price.text)){
				GameVars.instance.minusBawang(int.Parse(slots[index].price.text));
				slots[index].priceContainer.SetActive(false);
				slots[index].isLock=false;
				// Buying also selects the slot for the current player.
				saveSelected(index);
				updateSelected();
				// This flag is what Start and OnShow read to unlock the slot later.
				PlayerPrefs.SetInt(Manager.instance.saveFileName+"heroes_slot_"+index,1);
				Manager.instance.updateBawangValTxt();
				SoundSystem.instance.playAudioClip(SoundSystem.instance.buySound,1f,false);
			}else{
				Manager.instance.showNotEnoughBawang();
			}

		}else{
			saveSelected(index);
			updateSelected();
			SoundSystem.instance.playAudioClip(SoundSystem.instance.clickSound,1f,false);
		}

	}

	public void saveSelected(int index){
		if(player1IsSelecting==true){
			PL1_selectedSlotIndex=index;
			PlayerPrefs.SetInt(Manager.instance.saveFileName+"save_select_player1_index",PL1_selectedSlotIndex);
			// The scroll position is saved with the choice so updateSelected can move the
			// container back to it.
			PlayerPrefs.SetFloat(Manager.instance.saveFileName+"container_x1",containerToMove.transform.localPosition.x);
		}else{
			PL2_selectedSlotIndex=index;
			PlayerPrefs.SetInt(Manager.instance.saveFileName+"save_select_player2_index",PL2_selectedSlotIndex);
			PlayerPrefs.SetFloat(Manager.instance.saveFileName+"container_x2",containerToMove.transform.localPosition.x);
		}
	}

	void Update () {
	
	}
}
