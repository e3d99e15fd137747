/// <summary>
/// How a skill's text is presented: the label before it and the format it is put in.
/// </summary>
public class PopDown
{
	public string rangeLabel;
	public string format;

	public PopDown(string rangeLabel, string format)
	{
		this.rangeLabel = rangeLabel;
		this.format = format;
	}
}
