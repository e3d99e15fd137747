/// <summary>
/// Margins around a list's items: left, top, right and bottom.
/// </summary>
public class MarginPosition {
	public int left, top, right, bottom;

	public MarginPosition(int left, int top, int right, int bottom) {
		this.left = left;
		this.top = top;
		this.right = right;
		this.bottom = bottom;
	}
}
