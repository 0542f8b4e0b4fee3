// Stand-in for Google Analytics for Unity (GoogleAnalyticsV3, EventHitBuilder): it logs each
// event's category and action and sends nothing.
using UnityEngine;

public class EventHitBuilder {
	public string category, action;

	public EventHitBuilder SetEventCategory(string eventCategory) {
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction) {
		action = eventAction;
		return this;
	}
}

public class GoogleAnalyticsV3 : MonoBehaviour {
	public void LogEvent(EventHitBuilder builder) {
		Debug.Log("Analytics event " + builder.category + ": " + builder.action);
	}
}
