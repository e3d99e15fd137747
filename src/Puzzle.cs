public class Puzzle
{
}
