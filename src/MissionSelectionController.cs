/*
 * Runs the mission selection screen. Start plays music, shows point and coin totals, unlocks
 * mission buttons up to GameController's count, starts the fade-in, and requests banner and
 * interstitial ads. Picking a mission or a mode sets state on the MissionReader and GameController
 * singletons, fades out and loads stage selection a second later. The home, store and weapon
 * buttons fade and load their scenes through one coroutine.
 */
using UnityEngine;
using System.Collections;

public class MissionSelectionController : MonoBehaviour {
	
	public GameObject[] MissionArray;

	public TweenAlpha tweener;

    public UILabel points;
    public UILabel coins;
    public AudioClip clickClip;

    public int unlockedMissions = 1;

	void Awake () {
		if(Singleton<MissionReader>.Instance != null) {
		}
	}

   /// <summary>
   /// Escape, which is the Android back key in Unity, returns to the main menu from this screen.
   /// </summary>
   void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.LoadLevel("MainMenu");
			Resources.UnloadUnusedAssets();
        }
    }
	
	// Use this for initialization
	void Start () {

        if ( Constants.isMusicOn() ) {
		    audio.Play();
	    }

		tweener.gameObject.SetActive(true);
		
		points.text =Singleton<StoreManager>.Instance.GetTotalPoints()+"";
		coins.text = Singleton<StoreManager>.Instance.GetCoinsCount().ToString();
		
		LoadMissions();

		Invoke("faderOut", 0.6f);



        GameObject admob = GameObject.FindGameObjectWithTag("Admob");
		if (admob != null) {
              admob.SendMessage("ShowBanner");
		}

        int AddsBought = PlayerPrefs.GetInt("AddsBought", 0);
		if( AddsBought == 0 ) {
			HZInterstitialAd.show("default");
        }
	}

	void faderOut() {
		tweener.enabled=true;
		tweener.Play(true);
	}

    //==============================Missions==============
    void LoadMissions() {
        unlockedMissions = Singleton<GameController>.Instance.getUnlockedMissions();
        for (int i = 0; i < MissionArray.Length; i++) {
            if (i < unlockedMissions) {
                MissionArray[i].collider.enabled = true;
                MissionArray[i].GetComponent<ItemClick>().hideLock();
            }
            else {
                MissionArray[i].GetComponent<ItemClick>().showLock();
            }

        }
    }

    public void MissionClicked(int missionNumber) {

        // A number equal to unlockedMissions still passes, so with 3 unlocked, 3 is accepted and 4
        // is ignored.
        if (missionNumber > unlockedMissions) {

            return;
        }

        Singleton<MissionReader>.Instance.setCurrentMission(missionNumber);
        if (Constants.isSoundOn()){
            audio.PlayOneShot(clickClip);
		}
        CampaignClicked();

    }


    public void CampaignClicked() {
        Singleton<GameController>.Instance.SetGameMode(0);
		DoFade();
    }
    public void TimeModeClicked() {
        Singleton<GameController>.Instance.SetGameMode(1);
		DoFade();
    }
    public void SurvivalModeClicked() {
        Singleton<GameController>.Instance.SetGameMode(2);
		DoFade();
    }

	void DoFade(){
		tweener.gameObject.SetActive(true);
		tweener.Play(false);
		// changeScene waits one second so the reverse tween has time to finish.
		Invoke("changeScene",1);
	}
	
	public void changeScene() {
			Application.LoadLevel("StageSelectionScene");
			Resources.UnloadUnusedAssets();
	}

    /// <summary>
    /// Plays the click, waits one second, then loads Store for id 1, WeaponSelection for 2 or
    /// MainMenu for 3. Any other id loads nothing.
    /// </summary>
    IEnumerator waitforSound(int id) {

        if (Constants.isSoundOn()) {
            audio.PlayOneShot(clickClip);
        }
        yield return new WaitForSeconds(1f);
        switch (id) {
            case 1: {
                    Application.LoadLevel("Store");
					Resources.UnloadUnusedAssets();
                    break;
                }
            case 2: {
                    Application.LoadLevel("WeaponSelection");
					Resources.UnloadUnusedAssets();
                    break;
                }
            case 3: {
                    Application.LoadLevel("MainMenu");
					Resources.UnloadUnusedAssets();
                    break;
                }
        }

    }

    public void homePressed() {
		tweener.gameObject.SetActive(true);
		tweener.Play(false);
        StartCoroutine(waitforSound(3));
    }
    public void StorePressed() {
		tweener.gameObject.SetActive(true);
		tweener.Play(false);
        StartCoroutine(waitforSound(1));
    }
    public void WeaponSelectionPressed() {
		tweener.gameObject.SetActive(true);
		tweener.Play(false);
        StartCoroutine(waitforSound(2));
    }
}
