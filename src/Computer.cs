/*
 * Simulates the opponent in computer mode. reactionTime is a base delay in seconds, while
 * mistakeChance and lightningReactionChance are compared against a random 1–100 roll. Start
 * snapshots these values so resetVal can restore them, and nextLevel scales them by percentages.
 * CHECK_COMP_ACTION schedules either mistakeGet or getBawang via Invoke. Those methods recheck
 * GameVars when they fire, and cancelAllInvoke drops any pending one.
 */
using UnityEngine;

public class Computer : MonoBehaviour {


	
	public float reactionTime;
	[Range(1,100)]

	
	public float lightningReactionChance;
	[Range(1,100)]

		
	public float mistakeChance;

	public static Computer instance;
	public float origReactionTym;
	public float origLightingDila;
	public float origMistakeChance;

	public int level = 1;

	public float added_reac;
	public float added_mistk;
	public float added_lightng;

	void Start () {
		// Set in Start, so Computer.instance is null until this object's Start has run.
		instance = FindObjectOfType(typeof(Computer)) as Computer;

		// Inspector values saved for resetVal.
		origReactionTym = reactionTime;
		origMistakeChance = mistakeChance;
		origLightingDila = lightningReactionChance;
		
	}

	public void resetVal(){

		reactionTime = origReactionTym;
		mistakeChance = origMistakeChance;
		lightningReactionChance = origLightingDila;

		added_reac = 0f;
		added_mistk = 0f;
		added_lightng= 0f;

		level = 1;
	}

	public void nextLevel(){
		float perReac = 0.265f;
		float perMistk = 0.25f;
		float perLight = 0.12f;

	
		// The changes compound. With reactionTime 1.0, mistakeChance 20 and lightning 10, level 2
		// gives 0.735, 15 and 11.2, and level 3 gives about 0.540, 11.25 and 12.54. The added_
		// fields only sum the percentages.
		reactionTime -= reactionTime*perReac;
		mistakeChance -= mistakeChance*perMistk;
		lightningReactionChance += lightningReactionChance*perLight;
		added_reac += perReac;
		added_mistk += perMistk;
		added_lightng += perLight;

		level++;

	}

	public void CHECK_COMP_ACTION(){

		if(!GameVars.instance.isCompMode) return;

		// After this flag is set, the normal rolls are skipped and getBawang fires in 0.1 s.
		if(GameVars.instance.nagKamaliNgKuwa){
			Invoke("getBawang", 0.1f);
			return;
		}

		// A mistake is rolled only before nakalitawNaAngBawang is set. Its delay is 33–55% of
		// reactionTime, so 1.0 gives 0.33–0.55 s.
		if(lorravelTools.randomDecimal(1,100) <= mistakeChance && !GameVars.instance.nakalitawNaAngBawang){
			Invoke("mistakeGet", lorravelTools.randomDecimal(reactionTime*0.33f, reactionTime*0.55f));	

			print("mistake chance");
			return;
		}


		// A lightning reaction waits 0–0.33 s whatever the level.
		if(lorravelTools.randomDecimal(1,100) <= lightningReactionChance){
			print("lightning reaction");
			Invoke("getBawang", lorravelTools.randomDecimal(0f, 0.33f));	
			return;
		}else{
			float reactTym = reactionTime;

			// A floor on the delay base. For example, a reactionTime of 0.1 is treated as 0.25.
			if(reactTym <= 0.25f){
				reactTym = 0.25f;
			}


			// Each branch rolls on its own, in order: a fast window (0.7–1×), a slow window
			// (1.45–1.7×) only from level 5, an extra fast window (0.55–1×) up to level 3, and
			// otherwise 0.77–1.25×.
			if(lorravelTools.randomInt(1,5) == 1){
				Invoke("getBawang", lorravelTools.randomDecimal(reactTym*0.7f, reactTym));	
				return;
			}else if(lorravelTools.randomInt(1,5) == 1 && level >=5){
				Invoke("getBawang", lorravelTools.randomDecimal(reactTym*1.45f, reactTym*1.7f));	
				return;
			}else if(level <= 3 && lorravelTools.randomInt(1,4) == 1){
				Invoke("getBawang", lorravelTools.randomDecimal(reactTym*0.55f, reactTym));	
				return;
			}else{
				Invoke("getBawang", lorravelTools.randomDecimal(reactTym*0.77f, reactTym*1.25f));	
				return;
			}

		

		}


	}

	void mistakeGet(){

		// Checked when the Invoke fires, so it does nothing if the game ended or player 1 got it
		// first.
		if(GameVars.instance.IS_GAME_OVER || GameVars.instance.player1_getTheBawang ) return ;
		         
		GameVars.instance.dila_kuwa_player2();	
	}

	public void getBawang(){

		if(GameVars.instance.IS_GAME_OVER) return ;
		
		// Does nothing if the bawang has not appeared yet or player 1 already got it.
		if(GameVars.instance.nakalitawNaAngBawang && !GameVars.instance.player1_getTheBawang){
			GameVars.instance.dila_kuwa_player2();
			
		}


	}

	public void cancelAllInvoke(){

		CancelInvoke("mistakeGet");
		CancelInvoke("getBawang");
	}

	void Update () {
	
	}
}
