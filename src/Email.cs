public class Email
{
    public enum Type
    {
        IN_APP_PURCHASE, ACCOUNT_BINDING, ACCOUNT_BLOCKED, BUG_REPORT, OTHER, DIAMOND_REWARD, GAME_ISSUE, ACCOUNT_ISSUE
    };

    public Type type;
    public string title;
    public string message;

    /// The mail to the helpdesk about the matter: its title by type.
    public Email(Type type)
    {
        this.type = type;
        // The key is the enum name: BUG_REPORT reads EMAIL_TITLE_BUG_REPORT.
        title = Language.Get("EMAIL_TITLE_" + type);
    }
}
