/*
 * Runs a text label as a countdown or count-up timer, using InvokeRepeating every 0.015 seconds.
 * Countdown mode takes mili, sec and min down. After the last tick it sends functionName to the
 * chosen object. add1Sec and add2Sec extend a running countdown. Awake saves the Inspector values
 * so reset can restore them.
 */
using UnityEngine;

using UnityEngine.UI;

public class StopWatch : MonoBehaviour {

	public static StopWatch instance;

	public Text label;
	public int mili = 0;
	public int sec = 0;
	public int min = 0;
	public bool isCountdown;
	public GameObject sendMessageGameObjContainer;
	public string functionName;

	int origMin;
	int origSec;
	int origMili;

	bool noMoreTime;

	void Awake () {
		origMin = min;
		origMili = mili;
		origSec = sec;
	}

	void Start (){
		instance = FindObjectOfType(typeof(StopWatch)) as StopWatch;
	}

	public void reset(){
		min = origMin;
		sec = origSec;
		mili = origMili;
		noMoreTime = false;
	}

	public void StartTimer(int _sec, int _min) {
		noMoreTime = false;
		// Each tick changes mili by one, and 60 ticks make one second.
		float stopWatchSpeed = 0.015f;
		min = _min;
		sec = _sec;
		label.text = _sec + string.Empty;
		if (isCountdown) {
			CancelInvoke ("minusClock");
			// Any running countdown is cancelled first so repeats don't stack. The new one starts
			// after a 1-second delay.
			InvokeRepeating("minusClock", 1f, stopWatchSpeed);
		} else {
			CancelInvoke ("addClock");
			InvokeRepeating("addClock", stopWatchSpeed, stopWatchSpeed);
		}
	}

	public void add1Sec() {
		sec += 1;
		label.text = sec + "." + mili;
		// Restarting keeps a single repeating countdown, which resumes after 0.25 seconds.
		CancelInvoke ("minusClock");

		InvokeRepeating("minusClock", 0.25f, 0.015f);
	}

	public void add2Sec() {
		sec += 2;
		label.text = sec + "." + mili;
		CancelInvoke ("minusClock");
		InvokeRepeating("minusClock", 0.25f, 0.015f);
	}

	void minusClock() {

		// noMoreTime was set on an earlier tick, so the message is sent one tick after the end is
		// reached.
		if(noMoreTime) {
			CancelInvoke ("minusClock");
			if(sendMessageGameObjContainer && functionName != string.Empty){
				sendMessageGameObjContainer.SendMessage(functionName);
			}
			label.text = string.Empty + 0;
			return;
		}
		if ((min <= 0) && (sec <= 1) && (mili <= 1) ) {
			noMoreTime = true;
		}

		mili--;
		// mili counts down from 60 to 1. Reaching 0 sets it back to 60 and takes one sec.
		if (mili <= 0) {
			mili = 60;
			sec--;
		}
		if (sec <= 0) {
			min--;
			sec = 60;
		}
		
		if (min <= 0) {
			min = 0;

		}

		// Pads to two digits, so sec 5 shows as "05". The countdown label shows sec.mili and no
		// minutes.
		string yolanda = string.Empty + sec;
		if (yolanda.Length <= 1) {
			yolanda = "0" + sec;
		}
		
		string miloves = string.Empty + mili;
		if (miloves.Length == 1) {
			miloves = "0" + miloves;
		}
		
		label.text = yolanda + "." + miloves;	
	}

	void addClock() {
		mili += 1;
		if (mili >= 60) {
			mili = 0;
			sec += 1;
		}
		if (sec >= 60) {
			min += 1;
			sec = 0;
		}

		string me = string.Empty + min;

		string yolanda = string.Empty + sec;
		if (yolanda.Length <= 1) {
			yolanda = "0" + sec;
		}

		string miloves = string.Empty + mili;
		if (miloves.Length == 1) {
			miloves = "0" + miloves;
		}
		
		// The count-up label shows min:sec:mili, so min 1, sec 5, mili 7 gives "1:05:07".
		label.text = me + ":" + yolanda + ":" + miloves;	
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
