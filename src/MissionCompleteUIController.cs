/*
 * Shows the results panel after a stage is cleared and pays out its rewards once, in Start. Awake
 * caches the scene controller from the GameController singleton. Start fills the labels from that
 * controller's counters and current stage, credits points and coins to StoreManager, and stores
 * the code GameController returns when unlocking the next stage. NextPressed later uses that code
 * to pick the next stage or scene.
 */
using System.Collections;
using UnityEngine;

public class MissionCompleteUIController : CommonUIController {
	
	GameSceneController gamesceneController;
	public  UILabel	totalKills;		
	public  UILabel	bonus;
	public  UILabel	totalbonus;
	public  UILabel	coins;
	public  UILabel	health;
	public  GameObject	missionCompleteTex;
	public UILabel timeBonus;
	
	private  int GameMode = 1;
    private int unlockCode = -1;

    public GameObject gift;
    public GameObject giftCB;

    public GameObject root;

	void Awake(){
		gamesceneController = Singleton<GameController>.Instance.gameSceneController;
		GameMode = Singleton<GameController>.Instance.GetGameMode();
	}
	void Start() {
		totalKills.text = gamesceneController.enemiesCount+"";
		int stageBonus = gamesceneController.currentStage.bonus;
		bonus.text = stageBonus+"";
		coins.text = gamesceneController.currentStage.bonusCoins+"";
		// The addition happens before the empty string is appended, so bonus 100 with 4 head shots
		// shows 120. Only the stage bonus itself is credited as points below.
		totalbonus.text = stageBonus + gamesceneController.headShotsCount*5+"" ;
		health.text = gamesceneController.playerhealth+"";
		

        // One coin per ten seconds left, using integer division that truncates: 96 seconds left
        // gives 9.
        int timeleft = System.Convert.ToInt32(gamesceneController.currentStage.stageTime - gamesceneController.elapsedTime);
        timeleft /= 10;
		timeBonus.text =timeleft.ToString();

		Singleton<StoreManager>.Instance.AddPoints(stageBonus);

		Singleton<StoreManager>.Instance.AddCoins(gamesceneController.currentStage.bonusCoins+timeleft);

		unlockCode = Singleton<GameController>.Instance.UnlockNextStage();

        closeGift();
		StartCoroutine(checkGunToUnlock());

        root.SetActive(true);
	}

	/// <summary>
	/// After one second, shows the completion image unless this mission's gun flag is already set.
	/// For mission 2 it also sets the unlockedGuns4 flag and adds the Gift prefab as a child at the
	/// local origin with zero scale.
	/// </summary>
	IEnumerator checkGunToUnlock(){
		
		yield return new WaitForSeconds(1.0f);

         if(PlayerPrefs.GetInt("unlockedGuns"+Singleton<GameController>.Instance.SelectedMission,0) != 1) {
             missionCompleteTex.SetActive(true);
        }            

        if(Singleton<GameController>.Instance.SelectedMission == 2) {
			yield return new WaitForSeconds(0.4f);
			PlayerPrefs.SetInt("unlockedGuns4",1);
			GameObject gift = Instantiate(Resources.Load("Gift")) as GameObject;
			gift.transform.parent = this.transform;
			gift.transform.localPosition = new Vector3(0.000f,0.000f,0.000f);
			gift.transform.localScale = new Vector3(0.000f,0.000f,0.000f);
		}
	}

	/// <summary>
	/// Code 0 moves to the next stage, or back to mission selection after the last one. Code 1
	/// jumps to the highest unlocked stage, and code 2 goes back to mission selection. Otherwise
	/// the stage selection scene loads, after an interstitial if no ad removal was bought.
	/// </summary>
	public void NextPressed(){
		Debug.Log("id "+unlockCode+" GameController.Instance.selectedStage  "+Singleton<GameController>.Instance.selectedStage);
		int AddsBought = PlayerPrefs.GetInt("AddsBought",0);
		// 0 means load next or first stage in current mission	
		if(unlockCode == 0) {
			int stagenoselected = Singleton<GameController>.Instance.selectedStage+1;
			if(stagenoselected<= Singleton<MissionReader>.Instance.currentMission.stages.Count) {
				Singleton<MissionReader>.Instance.setCurrentStage(stagenoselected);
			}
			else {
				// Time scale goes back to normal so the loaded scene does not start paused or
				// slowed.
				Time.timeScale = 1;
				Application.LoadLevel("MissionSelection");
				Resources.UnloadUnusedAssets();
				return;
			}
		}
        // 1 means loadnext unlocked stage in current mission
		else if (unlockCode == 1) {
			Singleton<MissionReader>.Instance.setCurrentStage(Singleton<GameController>.Instance.unlockedStages);
		}

        // 2 means load level select screen
		else if(unlockCode ==2) {
			Time.timeScale = 1;
			Application.LoadLevel("MissionSelection");
			Resources.UnloadUnusedAssets();
			return;
		}
		
		if( AddsBought == 0 ) {
			GameObject admob = GameObject.FindGameObjectWithTag("Admob");
			if (admob != null) {
					admob.SendMessage("ShowInterstitial");
			}
        }
		
		Time.timeScale = 1;
		Application.LoadLevel("StageSelectionScene");

		
	}

    public void closeGift() {
        gift.SetActive(false);
        root.SetActive(true);
    }

    /// <summary>
    /// Increments the saved videoRewarded count, so each analytics event carries the running total,
    /// for example "Completed 3".
    /// </summary>
    public void closeGiftCOmplete() {
        giftCB.SetActive(false);
        root.SetActive(true);
        Singleton<GameController>.Instance.videoAddShowed = true;

		GameObject analyticsObject = GameObject.FindGameObjectWithTag("GoogleAnalytics");
		int videoRewarded = PlayerPrefs.GetInt("videoRewarded",0);
		videoRewarded++;
		PlayerPrefs.SetInt("videoRewarded",videoRewarded);
		if( analyticsObject != null) {
             analyticsObject.GetComponent<GoogleAnalyticsV3>().LogEvent(new EventHitBuilder().SetEventCategory("Reward Video Status").SetEventAction("Completed "+videoRewarded));
		}
    }
}
