// Stand-in for NGUI's UILabel and TweenAlpha, not NGUI itself: the label's text, and an alpha
// that Play moves between 0 and 1 over the duration (forward fades in, reverse fades out).
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class TweenAlpha : MonoBehaviour {
	public float duration = 1f;
	public float alpha;
	bool forward;

	public void Play(bool forward) {
		this.forward = forward;
	}

	void Update() {
		alpha = Mathf.MoveTowards(alpha, forward ? 1 : 0, Time.deltaTime / duration);
	}
}
