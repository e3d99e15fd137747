// Stand-in for NGUI's EventDelegate: a callback kept in a list, run by Execute, dropped after one run when one-shot.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();

	public bool oneShot;
	Callback mCallback;

	public EventDelegate(Callback call)
	{
		mCallback = call;
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		EventDelegate del = new EventDelegate(callback);
		del.oneShot = oneShot;
		list.Add(del);
		return del;
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray())
		{
			del.mCallback();
			if (del.oneShot)
				list.Remove(del);
		}
	}
}
