/*
 * Exercises small static helpers in one pass: array shifting and removal, shuffling, UV remapping,
 * seeding, the DummyValue save-and-restore pair, and writing Int4 rows as text. Each step asserts
 * the exact values the helper leaves in place, so a changed in-place behaviour shows up here.
 */
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class LibraryTests {
	[Fact]
	public void TheSmallLibrariesMoveShuffleMapAndSaveTheirValues() {
		int[] ranks = { 1, 2, 3, 4 };
		// Inserting 9 at index 1 shifts 2 and 3 right and drops the last element 4, so the array
		// length stays four.
		ArrayLib.InsertAndRemoveLast(ranks, 9, 1);
		Assert.Equal(new[] { 1, 9, 2, 3 }, ranks);
		int counter = 3;
		// With counter 3 only {1, 9, 2} count; removing the value 1 moves the last counted element
		// 2 into its slot and lowers the counter to 2.
		ArrayLib.RemoveLast(ranks, ref counter, 1);
		Assert.Equal(2, counter);
		Assert.Equal(new[] { 2, 9 }, ranks[..2]);
		// The value 7 is not among the counted elements, so nothing moves and the counter stays 2.
		ArrayLib.RemoveLast(ranks, ref counter, 7);
		Assert.Equal(2, counter);

		int[] deck = { 0, 1, 2, 3, 4, 5, 6, 7 };
		MathLib.Randomise(deck);
		// Sorting after the shuffle checks only that Randomise permutes the deck, losing and
		// duplicating no element.
		System.Array.Sort(deck);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, deck);

		// The corners of an icon, put into the texture's top right quarter.
		var icon = new[] { new V2Array(new[] { new Vector2(0, 0), new Vector2(1, 1) }) };
		// The rectangle (0.5, 0.5)–(1, 1) maps corner 0 to 0.5 and corner 1 to 1, changing the
		// icon's points in place.
		MathLib.FindUVInsideUV(icon, new Float4(0.5f, 0.5f, 1, 1));
		Assert.Equal(new Vector2(0.5f, 0.5f), icon[0].value[0]);
		Assert.Equal(new Vector2(1, 1), icon[0].value[1]);

		RandLib.SetSeedForAll(42);
		Assert.All(RandLib._additionalSeed, seed => Assert.Equal(42, seed));

		DummyValue.iDummyData = new[] { 5 };
		DummyValue.iDummyData_Sec = new int[2, 1];
		DummyValue.fDummyData = new[] { 0.5f };
		DummyValue.fDummyData_sec = new float[2, 1];
		DummyValue.fDummyData_Other = new float[0];
		DummyValue.fDummyData_Other_Sec = new float[2, 0];
		DummyValue.dummyArraySet = 1;
		// With dummyArraySet 1, insertDummyValue stores the current values in row 1 of the
		// two-dimensional arrays (the 0.5 in fDummyData_sec[1, 0] shows it), and updateDummyValue
		// copies that row back, undoing the change to 6.
		DummyValue.insertDummyValue();
		DummyValue.iDummyData[0] = 6;
		DummyValue.updateDummyValue();
		Assert.Equal(5, DummyValue.iDummyData[0]);
		Assert.Equal(0.5f, DummyValue.fDummyData_sec[1, 0]);

		// The three-argument Int4 writes 0 as its fourth field; each element becomes one
		// comma-separated line under persistentDataPath.
		Lib.Save(new[] { new Int4(1, 2, 3, 4), new Int4(5, 6, 7) }, "lib.txt");
		Assert.Equal(new[] { "1,2,3,4", "5,6,7,0" }, File.ReadAllLines(Path.Combine(Application.persistentDataPath, "lib.txt")));
	}
}
