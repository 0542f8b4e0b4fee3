using UnityEngine;

/// <summary>
/// A mission item of the mission picker, which is its parent.
/// </summary>
public class ItemClick : MonoBehaviour {

	public int missionNumber;
	public GameObject lockIcon;

	public void showLock() {
		lockIcon.SetActive(true);
	}

	public void hideLock() {
		lockIcon.SetActive(false);
	}

	// NGUI's click, sent only while the item's collider is enabled.
	void OnClick() {
		SendMessageUpwards("MissionClicked", missionNumber);
	}
}
