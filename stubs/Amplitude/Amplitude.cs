// Stand-in for the Amplitude analytics SDK: keeps the logged events, sends nothing.
using System;
using System.Collections.Generic;

public class Amplitude
{
	[Obsolete("Use Amplitude.Instance")]
	public static Amplitude instance = new Amplitude();

	public List<string> loggedEvents = new List<string>();

	public void logEvent(string eventName)
	{
		loggedEvents.Add(eventName);
	}
}
