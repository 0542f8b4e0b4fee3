/*
 * Handles the quit dialog. Yes exits the application, No destroys the dialog and frees unused
 * assets, and each remaining button opens a fixed store page while the app keeps running.
 */
using UnityEngine;

public class QuitUIController : MonoBehaviour {

    public AudioClip clickClip;

	// Use this for initialization
	void Start () {
	
	}
	
	
	public void YesPressed(){
		Application.Quit();
	}
	public void NoPressed(){
		Destroy(gameObject);
		Resources.UnloadUnusedAssets();
	}
	
	public void MoreGamesPressed(){
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
		
	}
	
	public void RateUsPressed(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.thisgame");
		
	}
	 public void Game1Pressed() {
        
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game1");

    }

    public void Game2Pressed() {
        
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2");

    }

    public void Game3Pressed() {
        
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3");

    }
}
