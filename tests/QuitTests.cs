public class QuitTests : GameTest {
	[Fact]
	public void NoClosesYesQuitsAndTheStoreLinksOpen() {
		QuitUIController ui = Do<QuitUIController>("open Quit", "press MoreGamesPressed", "press RateUsPressed",
			"press Game1Pressed", "press Game2Pressed", "press Game3Pressed");
		Assert.Equal(5, Log.Split('\n').Where(l => l.StartsWith("OpenURL https://")).Distinct().Count());
		Do("press NoPressed");
		Assert.False(IsOpen(ui));
		Assert.False(Player.quit);
		Do("open Quit", "press YesPressed");
		Assert.True(Player.quit);
	}
}
