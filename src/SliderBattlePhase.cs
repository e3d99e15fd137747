/// <summary>
/// The phases of a battle's result: its preparation, then its sub-phase.
/// </summary>
public enum SliderBattlePhase
{
	PrepareResult,
	SubPhaseResult
}
