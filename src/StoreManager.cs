using UnityEngine;

/// <summary>
/// Coin and point balances, kept in PlayerPrefs and read from them on every call.
/// </summary>
public class StoreManager : Singleton<StoreManager> {

	public int GetCoinsCount() {
		return PlayerPrefs.GetInt("totalCoins", 0);
	}

	public int GetTotalPoints() {
		return PlayerPrefs.GetInt("totalPoints", 0);
	}

	public void AddCoins(int coins) {
		PlayerPrefs.SetInt("totalCoins", GetCoinsCount() + coins);
	}

	public void AddPoints(int points) {
		PlayerPrefs.SetInt("totalPoints", GetTotalPoints() + points);
	}

	public void DecrementCoins(int coins) {
		AddCoins(-coins);
	}
}
