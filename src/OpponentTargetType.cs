/// <summary>
/// How a card stands as a target: a faceless card can't be put in a team that has a leader.
/// </summary>
public enum OpponentTargetType {
	normal,
	faceless
}
