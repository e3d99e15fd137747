using UnityEngine;

/// <summary>
/// Animates the gems of the board.
/// </summary>
public class BaseElementAnimation
{
	public static BaseElementAnimation instance;

	public void init(PuzzleGem puzzleGem, Transform t, float time, float scale, float delay)
	{
	}

	public static void E_gemFinishCombo(PuzzleGem puzzleGem, int lv, int pos)
	{
	}
}
