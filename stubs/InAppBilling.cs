// Stand-in for the in-app billing plug-in on the persistent object tagged "IAB". It answers
// unpaid: a purchase is refused and nothing is credited. Only a test's own call, setting
// answerPaid, makes it answer paid; then it calls the store back (InAppSuccsesCB).
using UnityEngine;

public class InAppBilling : MonoBehaviour {
	public static bool answerPaid;
	GameObject store;

	void SetStore(GameObject storeUI) {
		store = storeUI;
	}

	void BuyPack(int pack) {
		if (!answerPaid) {
			Debug.Log("Billing: pack " + pack + " refused, unpaid");
			return;
		}
		Debug.Log("Billing: pack " + pack + " paid");
		store.SendMessage("InAppSuccsesCB");
	}
}
