public class Floor
{
}
