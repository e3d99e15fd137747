using System.Collections.Generic;

/// <summary>
/// The battle's phases by route: AddIn puts a phase on a route's list, in the order they are to run.
/// </summary>
public static class PhaseRouter
{
	public enum Name
	{
		SliderBattle
	}

	public static Dictionary<Name, List<SliderBattlePhase>> routes = new Dictionary<Name, List<SliderBattlePhase>>();

	public static void AddIn(Name name, SliderBattlePhase phase)
	{
		if (!routes.ContainsKey(name))
			routes[name] = new List<SliderBattlePhase>();
		routes[name].Add(phase);
	}
}
