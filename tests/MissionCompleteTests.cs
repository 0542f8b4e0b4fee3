public class MissionCompleteTests : GameTest {
	[Fact]
	public void ShowsAndCreditsTheClearedStage() {
		MissionCompleteUIController ui = Do<MissionCompleteUIController>("load PlaySceneJungleModified", "set enemiesCount 12",
			"set headShotsCount 4", "set playerhealth 80", "set elapsedTime 24.4", "open MissionComplete");
		UILabel[] labels = { ui.totalKills, ui.bonus, ui.totalbonus, ui.coins, ui.health, ui.timeBonus };
		Assert.Equal(new[] { "12", "100", "120", "10", "80", "9" }, labels.Select(l => l.text));
		Assert.Equal(100, StoreManager.Instance.GetTotalPoints());
		Assert.Equal(19, StoreManager.Instance.GetCoinsCount());
		Assert.Equal(2, Game.unlockedStages);
	}

	[Fact]
	public void MissionTwoGiftUnlocksGunFour() {
		Singleton<MissionReader>.Instance.setCurrentMission(2);
		MissionCompleteUIController ui = Do<MissionCompleteUIController>("load PlaySceneJungleModified", "open MissionComplete", "wait 0.8");
		Assert.False(ui.missionCompleteTex.activeSelf);
		Do("wait 0.2");
		Assert.True(ui.missionCompleteTex.activeSelf);
		Do("wait 0.5");
		Assert.Contains(Player.objects, o => o.name == "Gift" && o.transform.parent == ui.transform);
		WeaponSelectionUI shop = Do<WeaponSelectionUI>("load WeaponSelection", "press RightPressed", "press RightPressed", "press RightPressed", "press RightPressed");
		Assert.True(shop.bulletsBuybtn.activeSelf);
	}

	// UnlockNextStage's codes: 0 after the furthest stage, 1 after an earlier one, 2 after the last.
	[Theory]
	[InlineData(1, 1, 0, "StageSelectionScene", 2)]
	[InlineData(1, 3, 1, "StageSelectionScene", 3)]
	[InlineData(3, 3, 2, "MissionSelection", 3)]
	public void NextGoesByTheUnlockCode(int stage, int unlocked, int code, string scene, int nextStage) {
		PlayerPrefs.SetInt("unlockedStages1", unlocked);
		Do("stage " + stage, "load PlaySceneJungleModified", "open MissionComplete");
		Time.timeScale = 0;
		Do("press NextPressed");
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("id " + code + " ", Log);
		Assert.Equal(scene, LastScene);
		Assert.Equal(nextStage, Game.selectedStage);
		Assert.Equal(nextStage, PlayerPrefs.GetInt("unlockedStages1", 1));
		Assert.Equal(code == 2 ? 2 : 1, Game.getUnlockedMissions());
		Assert.Equal(code != 2, Log.Contains("Admob interstitial shown"));
	}
}
