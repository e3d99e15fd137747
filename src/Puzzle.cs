/// <summary>
/// The board of gems as the JO scripts reach it (JO.puzzle); PuzzleManager is the board.
/// </summary>
public class Puzzle : JO
{
}
