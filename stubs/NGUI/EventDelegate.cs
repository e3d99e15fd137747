// Stand-in for NGUI's EventDelegate: a callback kept in a list, run by Execute, dropped after one
// run when one-shot; a list of a changing value (ValueList) runs its callbacks with the new value.
using System.Collections.Generic;

public class EventDelegate
{
	public delegate void Callback();
	public delegate void ValueCallback(object newVal);

	/// <summary>The callbacks of a changing value, run with the new value.</summary>
	public class ValueList : List<EventDelegate>
	{
	}

	public bool oneShot;
	Callback mCallback;
	ValueCallback mValueCallback;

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

	public static EventDelegate Add(ValueList list, ValueCallback callback, bool oneShot)
	{
		EventDelegate del = new EventDelegate(null);
		del.mValueCallback = callback;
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

	public static void Execute(ValueList list, object value)
	{
		foreach (EventDelegate del in list.ToArray())
		{
			del.mValueCallback(value);
			if (del.oneShot)
				list.Remove(del);
		}
	}
}
