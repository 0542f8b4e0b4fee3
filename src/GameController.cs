using UnityEngine;

/// <summary>
/// The game's state between scenes. Unlocked missions, and each mission's unlocked stages, are saved.
/// </summary>
public class GameController : Singleton<GameController> {

	public bool isPaused;
	public GameSceneController gameSceneController;
	public int selectedStage = 1;
	public int unlockedStages = 1;
	public bool videoAddShowed;
	int selectedMission;
	// 0 campaign, 1 time, 2 survival.
	int gameMode;

	public GameController() {
		SelectedMission = 1;
	}

	public int SelectedMission {
		get { return selectedMission; }
		set {
			selectedMission = value;
			unlockedStages = PlayerPrefs.GetInt("unlockedStages" + value, 1);
		}
	}

	public int GetGameMode() {
		return gameMode;
	}

	public void SetGameMode(int mode) {
		gameMode = mode;
	}

	public int getUnlockedMissions() {
		return PlayerPrefs.GetInt("unlockedMissions", 1);
	}

	/// <summary>
	/// After the selected stage is cleared: 0 when it was the furthest unlocked and the next stage
	/// is now unlocked, 1 when an earlier stage was played again, 2 after the mission's last stage,
	/// which unlocks the next mission when this one was the furthest.
	/// </summary>
	public int UnlockNextStage() {
		if (selectedStage >= Singleton<MissionReader>.Instance.currentMission.stages.Count) {
			if (selectedMission == getUnlockedMissions())
				PlayerPrefs.SetInt("unlockedMissions", selectedMission + 1);
			return 2;
		}
		if (selectedStage < unlockedStages)
			return 1;
		unlockedStages = selectedStage + 1;
		PlayerPrefs.SetInt("unlockedStages" + selectedMission, unlockedStages);
		return 0;
	}
}
