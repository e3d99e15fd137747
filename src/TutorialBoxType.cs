/// <summary>
/// The ways the box-full tips offer to make room.
/// </summary>
public enum TutorialBoxType {
	CardCond,
	EmpireGemCond,
	HpGemCond,
	CompoCond,
	ToSouCond,
	pdCond
}
