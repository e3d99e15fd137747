public class Email
{
    public enum Type
    {
        IN_APP_PURCHASE, ACCOUNT_BINDING, ACCOUNT_BLOCKED, BUG_REPORT, OTHER, DIAMOND_REWARD
    };

    public string title;
    public string message;

    public Email(Type type)
    {
    }
}
