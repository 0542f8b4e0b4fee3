public class StageFailedTests : GameTest {
	StageFailedUI Fail(int revives) {
		Do("load PlaySceneJungleModified", "set saveMeCount " + revives);
		return Do<StageFailedUI>("open StageFailed");
	}

	[Fact]
	public void OffersAReviveThenCountsDownToTheFailureMenu() {
		StageFailedUI ui = Fail(0);
		Assert.Equal("50", ui.saveMeCost.text);
		Do("wait 9");
		Assert.Equal("1", ui.timer.text);
		Assert.True(ui.saveMe.activeSelf);
		Assert.False(ui.root.activeSelf);
		Do("wait 1");
		Assert.Equal("0", ui.timer.text);
		Assert.False(ui.saveMe.activeSelf);
		Assert.True(ui.root.activeSelf);
	}

	[Fact]
	public void NoOfferAfterThreeRevives() {
		StageFailedUI ui = Fail(3);
		Do("wait 2");
		Assert.False(ui.saveMe.activeSelf);
		Assert.True(ui.root.activeSelf);
		Assert.Equal("", ui.timer.text);
	}

	// Revive n costs saveMeCost x n and gives saveMeTime + 2n seconds (stage 1: 50 and 10).
	[Theory]
	[InlineData(0, 50, 12f)]
	[InlineData(2, 150, 16f)]
	public void SaveMePaysAndRevives(int revives, int cost, float seconds) {
		PlayerPrefs.SetInt("totalCoins", 1000);
		StageFailedUI ui = Fail(revives);
		Do("press SaveMePressed");
		Assert.Equal(1000 - cost, StoreManager.Instance.GetCoinsCount());
		Assert.Equal(-seconds, Game.gameSceneController.elapsedTime);
		Assert.Equal(revives + 1, Game.gameSceneController.saveMeCount);
		Assert.False(IsOpen(ui));
	}

	[Fact]
	public void SaveMeWithTooFewCoinsShowsTheMessage() {
		PlayerPrefs.SetInt("totalCoins", 49);
		StageFailedUI ui = Fail(0);
		Do("press SaveMePressed");
		Assert.Contains(Player.objects, o => o.name == "NotEnoughText" && o.transform.parent == ui.transform);
		Assert.Equal(49, StoreManager.Instance.GetCoinsCount());
		Assert.Equal(0, Game.gameSceneController.saveMeCount);
		Assert.True(IsOpen(ui));
	}

	[Fact]
	public void StoreStopsTheCountdownAndItsBackResumesIt() {
		StageFailedUI ui = Fail(0);
		Do("wait 3");
		Assert.Equal("7", ui.timer.text);
		InAppStoreUIController store = Do<InAppStoreUIController>("press StorePressed", "wait 5");
		Assert.Equal("7", ui.timer.text);
		Do("press BackPressed", "wait 1");
		Assert.False(IsOpen(store));
		Assert.Equal("6", ui.timer.text);
	}

	[Fact]
	public void ClosingTheRewardVideoPopupCountsAndLogsOnBothScreens() {
		Do("load PlaySceneJungleModified", "open MissionComplete", "press closeGiftCOmplete", "open StageFailed", "press closeGiftCompleteUI");
		Assert.Equal(2, PlayerPrefs.GetInt("videoRewarded", 0));
		Assert.Contains("Analytics event Reward Video Status: Completed 1", Log);
		Assert.Contains("Analytics event Reward Video Status: Completed 2", Log);
		Assert.True(Game.videoAddShowed);
	}
}
