/*
 * Weapon shop screen that pages through the parallel guns and specs arrays by gunIndex. Locked
 * guns show a Buy button paid in coins, and unlocked guns show a bullets button paid in points.
 * Unlock flags and per-gun bullet counts live in PlayerPrefs keys built from gunIndex, while
 * price, name, bullet pack size and bullet price come from switch tables keyed on the same index.
 * A bullet purchase counts the points label down in Update, and Back or Home fades out and loads
 * MainMenu after one second.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic;

public class WeaponSelectionUI : MonoBehaviour 
{ 
    public GameObject[] guns;
    public GameObject[] specs;
    public GameObject bulletsBuybtn;
	public UILabel		gunName;
	public UILabel		price;
	public UILabel		totalPointsLbl;
	public UILabel		totalCoinsLbl;
	public UILabel      totalBulletsCount;
	public UILabel      bulletsInItem;
	public UILabel      bulletsBuyPrice;
	
	
	
	int gunIndex;
	int totalPoints;
	int totalPointsValue;
	
	public TweenAlpha 	tweener;
	public GameObject   leftArrow;
	public GameObject 	rightArrow;
	public GameObject   buyBtn;
	public GameObject   selectBtn;
	
	bool 		totalPointsTimer=false;
	public AudioClip clickClip;

    // Use this for initialization
    void Start () 
	{
		if(Constants.isMusicOn())
			audio.Play();
        // Gun 0 is marked unlocked on every start, so the first gun never offers the Buy button.
        PlayerPrefs.SetInt("unlockedGuns" + "0",1);
		totalPoints=StoreManager.Instance.GetTotalPoints();
        totalPointsLbl.text=totalPoints+"";
		totalCoinsLbl.text=StoreManager.Instance.GetCoinsCount().ToString();
        
		// Only the buttons are set here; gunIndex starts at 0, and the gun and spec objects keep
		// their current active state until an arrow is pressed.
		ShowBuyBtns();
		// Starts the fade-in tween after 0.2 seconds.
		Invoke("faderOut",0.2f);
	}
	void faderOut()
	{
		tweener.enabled=true;
		tweener.Play(true);
	}
    void HideAllGuns()
    {
        for (int i = 0; i < guns.Length; i++)
        {
            guns[i].SetActive(false);
        }
    }
    void ShowGunAtCurrentIndex()
    {
        HideAllGuns();
        // guns and specs share gunIndex, so both arrays need one entry per gun in the same order.
        guns[gunIndex].SetActive(true);
        gunName.text=GetCurrentGunName();
		price.text=GetCurrentGunPrice()+"";
    }
    void HideAllSpecs()
    {
        for (int i = 0; i < specs.Length; i++)
        {
            specs[i].SetActive(false);
        }
    }
    private void ShowSpecsAtCurrentIndex()
    {
        HideAllSpecs();
        specs[gunIndex].SetActive(true);
    }
	public void LeftPressed()
	{
		// The arrows stop at either end instead of wrapping, so a press on the first or last gun
		// does nothing.
		if(gunIndex>0)
		{
			gunIndex--;
			ShowGunAtCurrentIndex();
     		ShowSpecsAtCurrentIndex();
			ShowBuyBtns();
		}
	}
	public void RightPressed()
	{
		if(gunIndex<guns.Length-1)
		{
			gunIndex++;
			ShowGunAtCurrentIndex();
     		ShowSpecsAtCurrentIndex();
			ShowBuyBtns();
		}
	}
	
	public void BuyPressed()
	{
		int gunPrice=GetCurrentGunPrice();
		int coins=StoreManager.Instance.GetCoinsCount();
		if(Constants.isSoundOn())
			audio.PlayOneShot(clickClip);
		// Example: with 200 coins, gun 1 (175) leaves 25 and unlocks, while gun 2 (300) gives -100
		// and shows the message instead.
		if(coins-gunPrice>=0)
		{
			
			StoreManager.Instance.DecrementCoins(gunPrice);
			PlayerPrefs.SetInt("unlockedGuns"+gunIndex,1);
			// The label takes the locally computed balance rather than reading StoreManager again.
			totalCoinsLbl.text=(coins-gunPrice).ToString();
			buyBtn.SetActive(false);
			bulletsBuybtn.SetActive(true);
			setBulletsBuyBtn();
		}
		else
		{
			// The message prefab is loaded from Resources and parented to this screen at the local
			// origin with unit scale.
			GameObject notEnough=Instantiate(Resources.Load("NotEnoughText")) as GameObject;
			notEnough.transform.parent=transform;
			notEnough.transform.localPosition=new Vector3(0,0,0);
			notEnough.transform.localScale=new Vector3(1,1,1);
			notEnough.SendMessage("SetText","Not sufficient Coins!!",SendMessageOptions.DontRequireReceiver);
		}
		
	}
	public void ShowBuyBtns()
	{
		bool showBuybtn=true;
		// A gun with no saved flag reads as 0 and counts as locked.
		if(PlayerPrefs.GetInt("unlockedGuns"+gunIndex,0)==1)
		{
			showBuybtn=false;
		}
		if(showBuybtn)
		{
			buyBtn.SetActive(true);
			bulletsBuybtn.SetActive(false);
			price.enabled=true;
		}
		else
		{
			bulletsBuybtn.SetActive(true);
			buyBtn.SetActive(false);
			setBulletsBuyBtn();
			price.enabled=false;
		}
	}
	void setBulletsBuyBtn()
	{
		// A gun with no saved count starts at 200 bullets, the same default BulletsBuyPressed
		// uses.
		int bullets=PlayerPrefs.GetInt("Gun"+gunIndex+"bullets",200);
		bulletsInItem.text=GetCurrentGunBulletsToBeAdd().ToString();
		totalBulletsCount.text=bullets.ToString();
		bulletsBuyPrice.text="$ "+GetCurrentGunBulletsPrice().ToString();
	}
	public int GetCurrentGunPrice()
	{
		int gunPrice=0;
		// An index outside 0 to 4 matches no case and returns 0; the other tables behave the same,
		// and the name table returns an empty string.
		switch(gunIndex)
		{
		case 0:
			gunPrice=0;
			break;
		case 1:
			gunPrice=175;
			break;
		case 2:
			gunPrice=300;
			break;
		case 3:
			gunPrice=8000;
			break;
		case 4:
			gunPrice=120000;
			break;
		
		
		}
		return gunPrice;
	}
	public string GetCurrentGunName()
	{
		string gunname=string.Empty;
		switch(gunIndex)
		{
		case 0:
			gunname="Mk-11";
			break;
		case 1:
			gunname="Mk-11 Extended Range";
			break;
		case 2:
			gunname="M 16";
			break;
		case 3:
			gunname="Pump Action";
			break;
		case 4:
			gunname="Treekhi";
			break;
		}
		return gunname;
	}
	public int GetCurrentGunBulletsToBeAdd()
	{
		int  bullets=0;
		switch(gunIndex)
		{
		case 0:
			bullets=300;
			break;
		case 1:
			bullets=60;
			break;
		case 2:
			bullets=80;
			break;
		case 3:
			bullets=80;
			break;
		case 4:
			bullets=90;
			break;
		}
		return bullets;
	}
	public int GetCurrentGunBulletsPrice()
	{
		int  bulletsPrice=0;
		switch(gunIndex)
		{
		case 0:
			bulletsPrice=5;
			break;
		case 1:
			bulletsPrice=20;
			break;
		case 2:
			bulletsPrice=40;
			break;
		case 3:
			bulletsPrice=80;
			break;
		case 4:
			bulletsPrice=100;
			break;
		}
		return bulletsPrice;
	}
	public void BulletsBuyPressed()
	{
		
		totalPoints=StoreManager.Instance.GetTotalPoints();
		// Bullets cost points, not coins. Example: gun 3 with 500 points gives 500 - 80 = 420, so
		// 80 bullets are added and 420 is saved.
		if(totalPoints-GetCurrentGunBulletsPrice()>=0)
		{
			int bullets=	PlayerPrefs.GetInt("Gun"+gunIndex+"bullets",200);
			bullets+= GetCurrentGunBulletsToBeAdd();
			PlayerPrefs.SetInt("Gun"+gunIndex+"bullets",bullets);
			
  // The new total goes straight to the totalPoints key, and the label is left for Update to count
  // down.
  PlayerPrefs.SetInt("totalPoints",totalPoints-GetCurrentGunBulletsPrice());
			totalPointsTimer=true;
			// Sets the target value for the countdown in Update.
			totalPointsValue=totalPoints-GetCurrentGunBulletsPrice();
			setBulletsBuyBtn();
			if(Constants.isSoundOn())
			audio.PlayOneShot(clickClip);
		}
		else
		{
			GameObject notEnough=Instantiate(Resources.Load("NotEnoughText")) as GameObject;
			notEnough.transform.parent=transform;
			notEnough.transform.localPosition=new Vector3(0,0,0);
			notEnough.transform.localScale=new Vector3(1,1,1);
			notEnough.SendMessage("SetText","not Enough Points!!",SendMessageOptions.DontRequireReceiver);
		}
		
		
	}
	public void BackPressed()
	{
		dofade();
		// Back and Home both pass 2 and so load MainMenu; only id 1 would load MissionSelection.
		StartCoroutine(waitforSound(2));
		
		
	}
	IEnumerator waitforSound(int id)
    {
		if(Constants.isSoundOn())
		audio.PlayOneShot(clickClip);
		// The one-second wait lets the click sound and fade-out play before the scene changes.
		yield return new WaitForSeconds(1.0f);
		switch(id)
		{
		case 1:
			 Application.LoadLevel("MissionSelection");
		 Resources.UnloadUnusedAssets();
			break;
		case 2:
			 Application.LoadLevel("MainMenu");
             Resources.UnloadUnusedAssets();
			break;
		}
	
	}
	void dofade()
	{
		tweener.gameObject.SetActive(true);
		tweener.Play(false);	
	}
	public void HomePressed()
	{
		dofade();
		StartCoroutine(waitforSound(2));
	}
	void Update()
	{
		if(totalPointsTimer)
		{
			if(totalPoints>totalPointsValue)
			{
				// Moves at up to 3000 points per second. Example: 500 toward 420 with deltaTime
				// 0.02 steps by at most 60, giving 440 and then 420.
				totalPoints=Mathf.FloorToInt(Mathf.MoveTowards(totalPoints,totalPointsValue,Time.deltaTime*3000));
				totalPointsLbl.text=totalPoints+"";
			}
			else
			{
				// The countdown stops once the label reaches the saved value, and it only ever
				// counts downward.
				totalPointsTimer=false;
			}
		}
	}
} 
