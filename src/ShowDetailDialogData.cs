/// <summary>
/// Holds a detail dialog's title, message and two button texts, all set once by the constructor.
/// </summary>
public class ShowDetailDialogData {
	public string title;
	public string message;
	public string buttonL_text;
	public string buttonR_text;

	public ShowDetailDialogData(string title, string message, string buttonL_text, string buttonR_text) {
		this.title 			= title;
		this.message		= message;
		this.buttonL_text	= buttonL_text;
		this.buttonR_text	= buttonR_text;
	}
}
