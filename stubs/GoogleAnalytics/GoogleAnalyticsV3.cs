// Stand-in for the Google Analytics plug-in (not its code). The analytics service is not rebuilt:
// every hit sent is kept in `hits`, where it can be read back.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleAnalyticsUtils { }

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public readonly List<object> hits = new List<object>();

	public void LogScreen(AppViewHitBuilder builder) { hits.Add(builder); }

	public void LogEvent(EventHitBuilder builder) { hits.Add(builder); }
}

public class AppViewHitBuilder
{
	public string screenName;

	public AppViewHitBuilder SetScreenName(string screenName)
	{
		this.screenName = screenName;
		return this;
	}
}

public class EventHitBuilder
{
	public string category;
	public string action;
	public string label;
	public long value;

	public EventHitBuilder SetEventCategory(string category) { this.category = category; return this; }
	public EventHitBuilder SetEventAction(string action) { this.action = action; return this; }
	public EventHitBuilder SetEventLabel(string label) { this.label = label; return this; }
	public EventHitBuilder SetEventValue(long value) { this.value = value; return this; }
}
