/// <summary>
/// Checks that the in-app store screen shows the coin and point balances saved in PlayerPrefs, that
/// unpaid pack presses are logged as refused and leave coins unchanged, and that a paid pack
/// refreshes the coin label.
/// </summary>
public class StoreTests : GameTest {
	[Fact]
	public void OpensWithTheBalances() {
		PlayerPrefs.SetInt("totalCoins", 40);
		PlayerPrefs.SetInt("totalPoints", 70);
		InAppStoreUIController store = Do<InAppStoreUIController>("load Store");
		Assert.Equal("40", store.Coins.text);
		Assert.Equal("70", store.points.text);
	}

	[Fact]
	public void PacksAreRefusedUnpaid() {
		PlayerPrefs.SetInt("totalCoins", 40);
		InAppStoreUIController store = Do<InAppStoreUIController>("open InAppStore", "press Pack1Pressed", "press Pack2Pressed", "press Pack3Pressed");
		// Each of the three pack presses must log its own refusal, so exactly three matching lines
		// are expected.
		Assert.Equal(3, Log.Split('\n').Count(l => l.StartsWith("Billing: pack") && l.EndsWith("refused, unpaid")));
		Assert.Equal(40, StoreManager.Instance.GetCoinsCount());
		Assert.Equal("40", store.Coins.text);
	}

	[Fact]
	public void APaidPackCallsTheStoreBack() {
		InAppStoreUIController store = Do<InAppStoreUIController>("open InAppStore");
		InAppBilling.answerPaid = true;
		// Coins are set after the store opened, so the label reading 500 shows it was refreshed by
		// the paid purchase.
		PlayerPrefs.SetInt("totalCoins", 500);
		Do("press Pack2Pressed");
		Assert.Equal("500", store.Coins.text);
	}
}
