using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The project's own helpers: random picks, position / scale setters and iTween slides and pops.
/// </summary>
public static class lorravelTools {

	//---RANDOM---//

	// Both ends included: randomInt(1, 2) gives 1 or 2.
	public static int randomInt(int min, int max){
		return Random.Range(min, max + 1);
	}

	public static float randomDecimal(float min, float max){
		return Random.Range(min, max);
	}

	// Fisher-Yates shuffles, in place.
	public static void RandomizeIntArray(int[] arr){
		shuffle(arr);
	}

	public static void RandomizeIntArrayList(List<int> list){
		shuffle(list);
	}

	public static void RandomizeSpriteArray(Sprite[] arr){
		shuffle(arr);
	}

	static void shuffle<T>(IList<T> list){
		for(int i = list.Count - 1; i > 0; i--){
			int j = Random.Range(0, i + 1);
			T temp = list[i];
			list[i] = list[j];
			list[j] = temp;
		}
	}

	//---POSITION---//

	public static void setGameObjectX(GameObject obj, float x, bool isLocal){
		if(isLocal){
			Vector3 p = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(x, p.y, p.z);
		}else{
			Vector3 p = obj.transform.position;
			obj.transform.position = new Vector3(x, p.y, p.z);
		}
	}

	public static void setGameObjectY(GameObject obj, float y, bool isLocal){
		if(isLocal){
			Vector3 p = obj.transform.localPosition;
			obj.transform.localPosition = new Vector3(p.x, y, p.z);
		}else{
			Vector3 p = obj.transform.position;
			obj.transform.position = new Vector3(p.x, y, p.z);
		}
	}

	public static void setGameObjectXY(GameObject obj, float x, float y, bool isLocal){
		if(isLocal){
			obj.transform.localPosition = new Vector3(x, y, obj.transform.localPosition.z);
		}else{
			obj.transform.position = new Vector3(x, y, obj.transform.position.z);
		}
	}

	public static void moveGameObjectX(GameObject obj, float delta){
		moveTransformX(obj.transform, delta);
	}

	public static void moveGameObjectY(GameObject obj, float delta){
		obj.transform.position += new Vector3(0f, delta, 0f);
	}

	public static void moveTransformX(Transform t, float delta){
		t.position += new Vector3(delta, 0f, 0f);
	}

	// Signed gap from a to b: positive when b lies to the right, so moving by it goes toward b.
	public static float getDistanceX(float a, float b){
		return b - a;
	}

	//---SCALE / ROTATION---//

	public static void setScaleX(GameObject obj, float x){
		Vector3 s = obj.transform.localScale;
		obj.transform.localScale = new Vector3(x, s.y, s.z);
	}

	public static void setScaleY(GameObject obj, float y){
		Vector3 s = obj.transform.localScale;
		obj.transform.localScale = new Vector3(s.x, y, s.z);
	}

	public static void setScaleXY(GameObject obj, float x, float y){
		obj.transform.localScale = new Vector3(x, y, obj.transform.localScale.z);
	}

	public static void resetRotationToZero(GameObject obj){
		obj.transform.rotation = Quaternion.identity;
	}

	//---INTERNET---//

	public static bool checkInternet(){
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	//---TWEENS---//

	// ease is "expo", "circ", "elastic", "bounce" or "none" (linear); easeOut picks easeOut..., else easeIn...
	static string easeType(string ease, bool easeOut){
		if(ease == "none") return "linear";
		return (easeOut ? "easeOut" : "easeIn") + char.ToUpper(ease[0]) + ease.Substring(1);
	}

	// name is what iTween.StopByName stops; "none" leaves the tween unnamed.
	public static void tweenPosition(GameObject obj, float time, float x, float y, float delay, string ease, bool easeOut, bool isLocal, string name){
		Hashtable h = iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", easeType(ease, easeOut), "islocal", isLocal);
		if(name != "none") h.Add("name", name);
		iTween.MoveTo(obj, h);
	}

	public static void tweenScale(GameObject obj, float time, float x, float y, float delay, string ease, bool easeOut){
		iTween.ScaleTo(obj, iTween.Hash("x", x, "y", y, "time", time, "delay", delay, "easetype", easeType(ease, easeOut)));
	}
}
