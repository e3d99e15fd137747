// Stand-in for the Amplitude analytics SDK: sends nothing.
public class Amplitude
{
	public static Amplitude instance = new Amplitude();

	public void logEvent(string eventName)
	{
	}
}
