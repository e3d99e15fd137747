public class GamePlay
{
}
