public class Status
{
}
