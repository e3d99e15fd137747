/// <summary>
/// How a back action is handled. PERFORM_ABOVE actions are skipped when going back.
/// </summary>
public enum ActionType {
	NONE,
	PERFORM_ABOVE
}
