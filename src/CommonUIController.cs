/*
 * Runs the pause-menu buttons. Replay, Home and Resume each clear the game controller's pause
 * flag, reset the time scale and start a coroutine that plays a click, waits briefly, then acts on
 * an id. Replay and Home first ask for an interstitial ad unless a purchase flag is set.
 */
using UnityEngine;
using System.Collections;

public class CommonUIController : MonoBehaviour {
	public AudioClip clickClip;
	// Use this for initialization
	void Start () {
	}
	
	public void Replay () {
		// The key reads as 0 when missing, so ads show until something stores a nonzero value.
		int adds = PlayerPrefs.GetInt("AddsBought",0);
		if(adds == 0)
		{
			GameObject admob = GameObject.FindGameObjectWithTag("Admob");
	        if (admob != null)
			admob.SendMessage("ShowInterstitial");
		}
		
		Singleton<GameController>.Instance.isPaused = false;
		// WaitForSeconds runs on scaled time, so without this reset the coroutine would never
		// finish while paused.
		Time.timeScale = 1f;
		StartCoroutine(waitforSound(3));
	}
	
	public void Home () {
		Singleton<GameController>.Instance.isPaused = false;

		int adds = PlayerPrefs.GetInt("AddsBought",0);
		if(adds == 0)
		{
			GameObject admob = GameObject.FindGameObjectWithTag("Admob");
	        if (admob != null)
			admob.SendMessage("ShowInterstitial");
		}
		
		Time.timeScale = 1f;
		StartCoroutine(waitforSound(2));
	}
	
	public void Resume () {
		
		Singleton<GameController>.Instance.isPaused = false;
		Time.timeScale = 1f;
		StartCoroutine(waitforSound(1));
	}
	
	IEnumerator waitforSound(int id){
		if(Constants.isSoundOn())
		audio.PlayOneShot(clickClip);
		yield return new WaitForSeconds(0.1f);
		// Resume passes 1 to close the menu, Home passes 2 and Replay passes 3 to load a scene.
		switch(id){
		case 1:
			Destroy(this.gameObject);
			Resources.UnloadUnusedAssets();
			break;
		case 2:
			Application.LoadLevel("MainMenu"); 
			Resources.UnloadUnusedAssets();
			break;
		case 3:
			Application.LoadLevel("PlaySceneJungleModified");
			Resources.UnloadUnusedAssets();
			break;
		}	
	}
}
