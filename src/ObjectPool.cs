using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;

/// <summary>
/// Prefabs and pooled objects are matched by name, so pooled instances must keep the prefab name.
/// </summary>
public class ObjectPool : MonoBehaviour {
	
	public static ObjectPool instance; // A reference to the singleton instance of the object
	
	public GameObject[] objectPrefabs; // An array for the gameobjects to be created
	public List<GameObject>[] pooledObjects; // A list of each object (which is a list of gameobjects)
	
	public int[] amountToBuffer; // The number of objects to buffer for each type
	public int defaultBufferAmount = 3; // Default number of pooled objects to create
	
	protected GameObject containerObject; // The object that serves as the parent for all pooled objects

	void Awake() {
		// Pools are only built in Start, so calls made from another Awake find pooledObjects null.
		instance = this; // Create a singleton instance
	}

	// Use this for initialization
	void Start () {
		
		containerObject = new GameObject("ObjectPool");
		// The "ObjectPool" tag must exist in the tag list, or Unity throws here.
		containerObject.tag = "ObjectPool";

		// Index i of pooledObjects always matches index i of objectPrefabs.
		pooledObjects = new List<GameObject>[objectPrefabs.Length]; // Create length for each type
		
		
		int i = 0;
		foreach (GameObject objectPrefab in objectPrefabs) {
			pooledObjects[i] = new List<GameObject>(); // Initialize each object's list
			
			int bufferAmount;
			
			// A short amountToBuffer is allowed: with 5 prefabs and 2 amounts, prefabs 2 to 4 get
			// defaultBufferAmount.
			if (i < amountToBuffer.Length) {
				bufferAmount = amountToBuffer[i]; // Get the amount to buffer for this object
			} else {
				bufferAmount = defaultBufferAmount; // Default amount to buffer
			}
			
			for (int n = 0; n < bufferAmount; n++) {
				GameObject newObj = Instantiate(objectPrefab) as GameObject; // Create a new object
				// Drops the "(Clone)" suffix so PoolObject can match it back by name.
				newObj.name = objectPrefab.name; // Modify its name for creation
				PoolObject(newObj); // Pool the object
			}
			
			i++;
		}
	}

	// Create or retrieve an inactive obj
	public GameObject GetObjectForType(string objectType, bool onlyPooled = true, Vector2 lorravelVec2 = new Vector2(), int _i = 1, bool setYourOwnPositionHere = false) {
		for (int i = 0; i < objectPrefabs.Length; i++) {
			
			GameObject prefab = objectPrefabs[i];
			
			if (prefab.name == objectType) {
				// Added at the end and taken from the front, so the oldest pooled object is reused
				// first.
				if (pooledObjects[i].Count > 0) {
					GameObject pooledObject = pooledObjects[i][0];
					pooledObjects[i].RemoveAt(0);
					pooledObject.transform.parent = null;
					pooledObject.SetActiveRecursively(true);
					if(setYourOwnPositionHere){
						lorravelTools.setGameObjectXY(pooledObject, lorravelVec2.x, lorravelVec2.y, false);
					}
					return pooledObject;
				} else if (!onlyPooled) {
					GameObject newObj = Instantiate(objectPrefabs[i]) as GameObject;
					newObj.name = prefab.name;
					if(setYourOwnPositionHere){
						lorravelTools.setGameObjectXY(newObj, lorravelVec2.x, lorravelVec2.y, false);
					}
					// A new object is not tracked until it is handed to PoolObject.
					return newObj;
				}
				// Stops at the first prefab with this name; later prefabs sharing it are never
				// used.
				break;
			}
		}
		return null;
	}

	// Create or retrieve an inactive obj
	public GameObject pullPlato(string objectType, bool onlyPooled = true, Vector2 lorravelVec2 = new Vector2(), int _i = 1, bool setYourOwnPositionHere = false, string _kind = "bawang") {
		for (int i = 0; i < objectPrefabs.Length; i++) {
			
			GameObject prefab = objectPrefabs[i];
			
			if (prefab.name == objectType) {
				if (pooledObjects[i].Count > 0) {
					GameObject pooledObject = pooledObjects[i][0];
					pooledObjects[i].RemoveAt(0);
					pooledObject.transform.parent = null;
					pooledObject.SetActiveRecursively(true);
					if(setYourOwnPositionHere){
						lorravelTools.setGameObjectXY(pooledObject, lorravelVec2.x, lorravelVec2.y, false);
					}
					// Prefab must carry a bawangObj. chose runs after activation, so OnEnable
					// still sees the previous kind.
					pooledObject.GetComponent<bawangObj>().chose(_kind);
					return pooledObject;
				} else if (!onlyPooled) {
					GameObject newObj = Instantiate(objectPrefabs[i]) as GameObject;
					newObj.name = prefab.name;
					if(setYourOwnPositionHere){
						lorravelTools.setGameObjectXY(newObj, lorravelVec2.x, lorravelVec2.y, false);
					}
					newObj.GetComponent<bawangObj>().chose(_kind);
					return newObj;
				}
				
				break;
			}
		}
		return null;
	}
	
	// Add an object to the pool
	public void PoolObject(GameObject obj) {
		// Objects whose name matches no prefab are left as they are. Pooling the same object twice
		// adds it twice.
		for (int i = 0; i < objectPrefabs.Length; i++) {
			if (objectPrefabs[i].name == obj.name) {
				obj.SetActiveRecursively(false);
				obj.transform.parent = containerObject.transform;
				pooledObjects[i].Add(obj);
				return;
				}
			}
		}

	public  void poolGroupObjectsByName(string tagName){
		// FindGameObjectsWithTag returns only active objects, so already pooled ones are skipped.
		GameObject[] obj = GameObject.FindGameObjectsWithTag(tagName);
		for(int Z = 0; Z <= obj.Length - 1; Z++){
			PoolObject(obj[Z]);
		}
	}

	public void PoolAllObjectByName(string tagName) {

		GameObject[] objP = GameObject.FindGameObjectsWithTag(tagName);
		for(int Z = 0; Z <= objP.Length - 1; Z++){
			PoolObject(objP[Z].gameObject);
		}
	}
}
