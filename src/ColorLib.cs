/*
 * Integer codes for nine colours, 0 to 8; GRAY and GREY both name code 8.
 */
using UnityEngine;

public static class ColorLib {
	
	public const int RED = 0;
	public const int GREEN = 1;
	public const int BLUE = 2;
	public const int YELLOW = 3;
	public const int CYAN = 4;
	public const int MAGENTA = 5;
	public const int BLACK = 6;
	public const int WHITE = 7;
	public const int GRAY = 8;
	public const int GREY = 8;
}
