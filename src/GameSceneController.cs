using UnityEngine;

/// <summary>
/// The play scene: what the player did in the current stage.
/// </summary>
public class GameSceneController : MonoBehaviour {

	public int enemiesCount;
	public int headShotsCount;
	public int playerhealth;
	public float elapsedTime;
	public int saveMeCount;
	public Stage currentStage;

	void Awake() {
		Singleton<GameController>.Instance.gameSceneController = this;
		currentStage = Singleton<MissionReader>.Instance.currentStage;
	}

	/// <summary>
	/// Revives the player with that many more seconds to play.
	/// </summary>
	public void SaveMe(float seconds) {
		saveMeCount++;
		elapsedTime -= seconds;
		Debug.Log("Revived with " + seconds + " more seconds");
	}
}
