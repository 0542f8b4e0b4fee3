/*
 * Store screen that shows the coin and point totals from StoreManager and asks the object tagged
 * IAB to buy pack 1, 2 or 3. Start hands this screen to the IAB object through SetStore, and
 * InAppSuccsesCB refreshes only the coin label.
 */
using UnityEngine;

public class InAppStoreUIController : MonoBehaviour {
	public UILabel Coins;
	public UILabel points;
	public bool fromFailUI;
	GameObject failedUI;
	GameObject iab;
	// Use this for initialization
	void Start () {
		
		iab=GameObject.FindGameObjectWithTag("IAB");
		if(iab!=null)
		{
			iab.SendMessage("SetStore",gameObject);
		}
		Coins.text=StoreManager.Instance.GetCoinsCount().ToString();
		points.text=StoreManager.Instance.GetTotalPoints().ToString();
	}
	
	public void Pack1Pressed()
	{
		iab.SendMessage("BuyPack",1);
	}
	
	public void Pack2Pressed()
	{
		iab.SendMessage("BuyPack",2);
	}
	
	public void Pack3Pressed()
	{
		iab.SendMessage("BuyPack",3);
	}
	public void openedFromFailedUI(GameObject ui)
	{
		fromFailUI=true;
		failedUI=ui;
	}
	
	public void BackPressed()
	{
		// openedFromFailedUI must run before this for the failed screen to get
		// CallingBackFromStore; otherwise the store just destroys itself.
		if(fromFailUI)
		{
			failedUI.SendMessage("CallingBackFromStore");
		}
			 Destroy(this.gameObject);
	}
	//Call Back from IAB manager
	public void InAppSuccsesCB()
	{
		Coins.text=StoreManager.Instance.GetCoinsCount().ToString();
	}
	
}
