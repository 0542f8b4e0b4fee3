public class PauseMenuTests : GameTest {
	CommonUIController Pause() {
		Game.isPaused = true;
		Time.timeScale = 0;
		return Do<CommonUIController>("load PlaySceneJungleModified", "open PauseMenu");
	}

	[Fact]
	public void ResumeUnpausesAndClosesTheMenu() {
		CommonUIController menu = Pause();
		Do("press Resume", "wait 0.2");
		Assert.False(Game.isPaused);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Sound clickClip plays on PauseMenu", Log);
		Assert.False(IsOpen(menu));
		Assert.DoesNotContain("interstitial", Log);
	}

	[Theory]
	[InlineData("Home", "MainMenu")]
	[InlineData("Replay", "PlaySceneJungleModified")]
	public void HomeAndReplayShowAnInterstitialAndLoad(string button, string scene) {
		Pause();
		Do("press " + button, "wait 0.2");
		Assert.False(Game.isPaused);
		Assert.Contains("Admob interstitial shown", Log);
		Assert.Equal(scene, LastScene);
	}

	[Fact]
	public void BoughtAdsSkipEveryInterstitial() {
		PlayerPrefs.SetInt("AddsBought", 1);
		Pause();
		Do("press Replay", "wait 0.2", "open PauseMenu", "press Home", "wait 0.2");
		Do("load PlaySceneJungleModified", "open MissionComplete", "press NextPressed", "load MissionSelection");
		Assert.DoesNotContain("interstitial", Log);
		Assert.Contains("Admob banner shown", Log);
	}
}
