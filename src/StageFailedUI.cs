/*
 * Shows the stage-failed screen with a paid save-me offer whose price rises with each use. Start
 * works out the cost and extra time from the current stage and saveMeCount. It then starts a
 * ten-second countdown, or from the fourth attempt on goes straight to the failed panel. Opening
 * the store pauses the countdown until the store calls back, and paying passes the extra time to
 * the scene controller and destroys this screen.
 */
using UnityEngine;

public class StageFailedUI : CommonUIController {

	public GameObject SaveMeBtn;
	GameSceneController RefGameSceneController;
	public UILabel saveMeCost;
	public UILabel timer;
	int count;
	int cost;
	float timeIncreased;
    int timervalue=10;


    public GameObject root;
    public GameObject saveMe;

    public GameObject watchAddsBtn;

    public GameObject gift;
    public GameObject giftCb;

	void Start () {
        root.SetActive(false);
        saveMe.SetActive(true);

		RefGameSceneController = Singleton<GameController>.Instance.gameSceneController;
        // count is the attempt number. With saveMeCost 50 and saveMeCount 1, count is 2, the cost
        // is 100 and the added time is saveMeTime plus 4.
        count = RefGameSceneController.saveMeCount+1;
		
		cost = RefGameSceneController.currentStage.saveMeCost;
		cost = cost *count;
		timeIncreased = RefGameSceneController.currentStage.saveMeTime + count *2;



        if (count < 4) {

            showSaveMeBtn();
            Invoke("runTimer",1.0f);

        }
        else {
            hideSaveMeBtn();
        }

	}

    /// <summary>
    /// The value is decremented before it is shown, so the label reads 9 first. The switch to the
    /// failed view happens on the tenth tick, at 0.
    /// </summary>
    void runTimer() {

        timervalue--;
        timer.text = timervalue.ToString();
        if (timervalue <= 0) {
            saveMe.SetActive(false);
            closeUI();
            root.SetActive(true);
        }
        else {
        Invoke("runTimer",1.0f);
    }
    }

    void showSaveMeBtn() {
        saveMeCost.text = cost.ToString();
        root.SetActive(false);
    }
    void hideSaveMeBtn() {
        saveMe.SetActive(false);
        root.SetActive(true);
        closeUI();
        root.SetActive(true);

    }

    public void StorePressed() {
        CancelInvoke("runTimer");
        GameObject store = Instantiate(Resources.Load("InAppStore")) as GameObject;
        store.SendMessage("openedFromFailedUI", gameObject);
    }

    public void CallingBackFromStore() {
        // The countdown resumes from the current timervalue instead of restarting at 10.
        Invoke("runTimer",1.0f);
    }

	public void SaveMePressed() {

        // On success the scene continues and this screen is destroyed. Otherwise a NotEnoughText
        // prefab is placed as a child here at unit scale and given the message.
        if (cost <= Singleton<StoreManager>.Instance.GetCoinsCount()) {
            Singleton<StoreManager>.Instance.DecrementCoins(cost);
            RefGameSceneController.SaveMe(timeIncreased);
            Destroy(gameObject);
        }


        else {
            GameObject uiNotEnough = Instantiate(Resources.Load("NotEnoughText")) as GameObject;
            uiNotEnough.transform.parent = this.transform;
            uiNotEnough.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            uiNotEnough.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            uiNotEnough.SendMessage("SetText", "Not sufficient Coins!!", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void closeUI() {
        gift.SetActive(false);
        root.SetActive(true);
    }

    public void closeGiftCompleteUI() {

		GameObject analyticsObject = GameObject.FindGameObjectWithTag("GoogleAnalytics");
		int videoRewarded = PlayerPrefs.GetInt("videoRewarded",0);
		videoRewarded++;
		PlayerPrefs.SetInt("videoRewarded",videoRewarded);
		if( analyticsObject != null) {
             analyticsObject.GetComponent<GoogleAnalyticsV3>().LogEvent(new EventHitBuilder().SetEventCategory("Reward Video Status").SetEventAction("Completed "+videoRewarded));
		}


        giftCb.SetActive(false);
        root.SetActive(true);

       
    }

}
