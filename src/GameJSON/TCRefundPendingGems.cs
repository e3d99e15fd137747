namespace GameJSON
{
    /// The gems the server still owes the player (a refund pending), sent with its answers.
    public class TCRefundPendingGems
    {
    }
}
