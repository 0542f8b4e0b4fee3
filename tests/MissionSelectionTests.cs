public class MissionSelectionTests : GameTest {
	[Fact]
	public void OpensWithBalancesLocksFadeAndAds() {
		PlayerPrefs.SetInt("totalPoints", 300);
		PlayerPrefs.SetInt("totalCoins", 30);
		PlayerPrefs.SetInt("unlockedMissions", 2);
		MissionSelectionController ui = Do<MissionSelectionController>("load MissionSelection");
		Assert.Equal("300", ui.points.text);
		Assert.Equal("30", ui.coins.text);
		Assert.Equal(new[] { true, true, false }, ui.MissionArray.Select(m => m.collider.enabled));
		Assert.Equal(new[] { false, false, true }, ui.MissionArray.Select(m => m.GetComponent<ItemClick>().lockIcon.activeSelf));
		Do("wait 2");
		Assert.Equal(1, ui.tweener.alpha);
		Assert.Contains("Admob banner shown", Log);
		Assert.Contains("Heyzap interstitial shown", Log);
	}

	[Fact]
	public void PickingAMissionRefusesALockedOne() {
		PlayerPrefs.SetInt("unlockedMissions", 2);
		Game.SetGameMode(2);
		Do("load MissionSelection", "click 3", "press MissionClicked 3", "wait 2");
		Assert.Equal(1, Game.SelectedMission);
		Assert.Equal("MissionSelection", LastScene);
		Do("click 2", "wait 0.5");
		Assert.Equal(2, Game.SelectedMission);
		Assert.Same(Singleton<MissionReader>.Instance.missions[1], Singleton<MissionReader>.Instance.currentMission);
		Assert.Equal(0, Game.GetGameMode());
		Assert.Equal("MissionSelection", LastScene);
		Do("wait 0.5");
		Assert.Equal("StageSelectionScene", LastScene);
	}

	[Theory]
	[InlineData("TimeModeClicked", 1)]
	[InlineData("SurvivalModeClicked", 2)]
	public void TimeAndSurvivalModes(string button, int mode) {
		Do("load MissionSelection", "press " + button, "wait 1");
		Assert.Equal(mode, Game.GetGameMode());
		Assert.Equal("StageSelectionScene", LastScene);
	}

	[Theory]
	[InlineData("press homePressed", "MainMenu")]
	[InlineData("press StorePressed", "Store")]
	[InlineData("press WeaponSelectionPressed", "WeaponSelection")]
	[InlineData("key escape", "MainMenu")]
	public void LeavesForTheOtherScreens(string command, string scene) {
		Do("load MissionSelection", command, "wait 1");
		Assert.Equal(scene, LastScene);
	}
}
