/// <summary>
/// Drives the weapon selection screen with scripted presses and checks which gun is shown with its
/// name, price and buttons, buying guns with coins and ammo with points, and returning to the main
/// menu.
/// </summary>
public class WeaponSelectionTests : GameTest {
	[Fact]
	public void BrowsingShowsEachGunAndStopsAtBothEnds() {
		// Left on the first gun stays at index 0, so one Right lands on index 1.
		WeaponSelectionUI ui = Do<WeaponSelectionUI>("load WeaponSelection", "press LeftPressed", "press RightPressed");
		Assert.Equal(new[] { false, true, false, false, false }, ui.guns.Select(g => g.activeSelf));
		Assert.True(ui.specs[1].activeSelf);
		Assert.Equal("Mk-11 Extended Range", ui.gunName.text);
		Assert.Equal("175", ui.price.text);
		Assert.True(ui.buyBtn.activeSelf);
		Do("press LeftPressed");
		Assert.Equal("Mk-11", ui.gunName.text);
		Assert.True(ui.bulletsBuybtn.activeSelf);
		// The first gun shows the ammo button and hides its price.
		Assert.False(ui.price.enabled);
		// Five Right presses from index 0 would pass index 4, so staying on the fifth gun shows
		// browsing stops there.
		Do("press RightPressed", "press RightPressed", "press RightPressed", "press RightPressed", "press RightPressed");
		Assert.Equal("Treekhi", ui.gunName.text);
		Assert.True(ui.guns[4].activeSelf);
	}

	[Theory]
	[InlineData(175, true)]
	[InlineData(174, false)]
	public void AGunIsBoughtWithItsPriceInCoins(int coins, bool bought) {
		PlayerPrefs.SetInt("totalCoins", coins);
		PlayerPrefs.SetInt("totalPoints", 500);
		WeaponSelectionUI ui = Do<WeaponSelectionUI>("load WeaponSelection", "press RightPressed", "press BuyPressed", "wait 1");
		// The second gun costs 175, so 175 coins buy it and leave 0, while 174 is one short, keeps
		// the balance and shows NotEnoughText.
		Assert.Equal(bought ? 0 : 174, StoreManager.Instance.GetCoinsCount());
		Assert.Equal(bought ? "0" : "174", ui.totalCoinsLbl.text);
		Assert.Equal("500", ui.totalPointsLbl.text);
		Assert.Equal(bought, ui.bulletsBuybtn.activeSelf);
		Assert.Equal(!bought, Log.Contains("Instantiate NotEnoughText"));
	}

	[Fact]
	public void AmmoIsBoughtWithPoints() {
		PlayerPrefs.SetInt("totalPoints", 4);
		WeaponSelectionUI ui = Do<WeaponSelectionUI>("load WeaponSelection", "press BulletsBuyPressed");
		Assert.Contains("Instantiate NotEnoughText", Log);
		Assert.Equal("200", ui.totalBulletsCount.text);
		PlayerPrefs.SetInt("totalPoints", 500);
		Do("press BulletsBuyPressed");
		// One ammo purchase costs 5 points and adds 300 bullets, so 4 points are refused.
		Assert.Equal(495, StoreManager.Instance.GetTotalPoints());
		Assert.Equal("495", ui.totalPointsLbl.text);
		Assert.Equal("500", ui.totalBulletsCount.text);
	}

	[Theory]
	[InlineData("BackPressed")]
	[InlineData("HomePressed")]
	public void BackAndHomeGoToTheMainMenu(string button) {
		Do("load WeaponSelection", "press " + button, "wait 1");
		Assert.Equal("MainMenu", LastScene);
	}
}
