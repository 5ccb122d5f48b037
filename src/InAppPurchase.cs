/*
 * Sends in-app purchase requests to an Sdkbox.IAP component found in the scene and reacts to the
 * callbacks it reports back. Purchase checks for a connection, asks the store to buy, and shows a
 * loading screen. The failure, cancel, restore and product-list callbacks hide it again. A
 * successful purchase of one of the two known product ids runs a delayed reward step: it adds
 * bawang, plays a tweened notification and saves a flag that turns ads off.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppPurchase : MonoBehaviour {

	Sdkbox.IAP _iap;


	public GameObject rewardNotifyContainer;
	public GameObject loadingScreen;

	public Text rewardText;

	public static InAppPurchase instance;

	// Use this for initialization
	void Start () {

		// instance is set in Start, not Awake, so scripts that read InAppPurchase.instance before
		// this Start runs get null.
		instance = FindObjectOfType(typeof(InAppPurchase)) as InAppPurchase;
		// With no IAP component in the scene, _iap stays null and every store call below is
		// skipped quietly.
		_iap = FindObjectOfType<Sdkbox.IAP>();

		if (_iap == null) {
			Debug.Log("Failed to find IAP instance");
		}

	}

	public void getProducts() {
		if (_iap != null) {
			Debug.Log("About to getProducts, will trigger onProductRequestSuccess event");
			_iap.getProducts();
		}
	}

	public void Purchase(string item) {
		// Without a connection the store is not contacted and the loading screen is never shown.
		if(!lorravelTools.checkInternet()){
			Manager.instance.showNoInternet();
			return;
		}


		if (_iap != null) {
			Debug.Log("About to purchase " + item);
			_iap.purchase(item);
		}
		// The loading screen stays up until a callback or reward method turns it off.
		loadingScreen.SetActive(true);

		print("BUY KALABAW: ");
	}

	public void Refresh() {
		if (_iap != null) {
			Debug.Log("About to refresh");
			_iap.refresh();
		}
	}

	public void Restore() {
		if (_iap != null) {
			Debug.Log("About to restore");
			_iap.restore();
		}
	}

	public void onInitialized(bool status) {
		Debug.Log("PurchaseHandler.onInitialized " + status);
	}

	public void onSuccess(Sdkbox.Product product) {
		Debug.Log("PurchaseHandler.onSuccess: " + product.name);
		// Only the ids "buy_set_1" and "buy_set_2" grant rewards. The reward runs 1.2 seconds
		// later through Invoke, which finds the method by its exact name string.
		switch (product.id) {
		case "buy_set_1":
			Invoke("successBuySet1", 1.2f);
			break;
		case "buy_set_2":
			Invoke("successBuySet2", 1.2f);
			break;
		}
	}

	public void successBuySet1(){
		GameVars.instance.addBawang(2000);
		
		showRewardNotification("Success! +2000 bawang!");
		loadingScreen.SetActive(false);

		// Buying either pack also removes ads, so both reward methods end the same way.
		saveRemoveAds();
	}

	public void successBuySet2(){
		GameVars.instance.addBawang(5000);
		showRewardNotification("Success! +5000 bawang!");
		loadingScreen.SetActive(false);
		saveRemoveAds();
	}

	public void onFailure(Sdkbox.Product product, string message) {
		Debug.Log("PurchaseHandler.onFailure " + message);
		loadingScreen.SetActive(false);
	}

	public void onCanceled(Sdkbox.Product product) {
		Debug.Log("PurchaseHandler.onCanceled product: " + product.name);
		loadingScreen.SetActive(false);
	}

	public void onRestored(Sdkbox.Product product) {
		Debug.Log("PurchaseHandler.onRestored: " + product.name);
		loadingScreen.SetActive(false);
	}

	public void onProductRequestSuccess(Sdkbox.Product[] products) {
		// These are the ones available in IAP store
		foreach (var product in products)
		{
			Debug.Log("Product: " + product.name + " price: " + product.price);
		}
		loadingScreen.SetActive(false);
	}

	public void onProductRequestFailure(string message) {
		Debug.Log("PurchaseHandler.onProductRequestFailure: " + message);
		loadingScreen.SetActive(false);
	}

	public void onRestoreComplete(string message)  {
		Debug.Log("PurchaseHandler.onRestoreComplete: " + message);
		loadingScreen.SetActive(false);
	}

	public void failedToBuy(){

	}

	public void orderCanceled(){

	}

	public void showRewardNotification(string theText){

		ScreenManager.instance.ui_succesAddBawang.SetActive(true);
		// The widget is moved to y 500 before the first tween. The second tween is also given 500,
		// and disableAddedBawangScreen hides the widget 2.5 seconds after this call.
		lorravelTools.setGameObjectY(ScreenManager.instance.ui_succesAddBawang, 500, true);
		lorravelTools.tweenPosition(ScreenManager.instance.ui_succesAddBawang, 0.77f, 0f, 0f, 0f,  "expo", true, true, "none");
		
		rewardText.text = theText.ToUpper();
		
		lorravelTools.tweenPosition(ScreenManager.instance.ui_succesAddBawang, 0.33f, 0f, 500f, 2f, "expo", false, true, "none");
		Invoke("disableAddedBawangScreen", 2.5f);
		SoundSystem.instance.playAudioClip(SoundSystem.instance.buySound);
	}

	void disableAddedBawangScreen(){
		ScreenManager.instance.ui_succesAddBawang.SetActive(false);
	}

	public void saveRemoveAds() {
		// The key joins a fixed prefix with Manager's saveFileName, so each save file keeps its
		// own flag. GAME_HAS_ADS is also cleared so the change applies in the running session.
		PlayerPrefs.SetInt("SAVE_DATA_NO_ADS"+Manager.instance.saveFileName, 1);
		Manager.instance.GAME_HAS_ADS = false;
	}


	
	// Update is called once per frame
	void Update () {

	}

	void invisibleRewrd(){
		rewardNotifyContainer.SetActive(false);
		
	}


}
