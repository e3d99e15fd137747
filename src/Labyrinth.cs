public class Labyrinth
{
}
