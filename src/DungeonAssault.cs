using System.Collections.Generic;

/// <summary>
/// A floor entered: its stage and floor of the world, its battles (the waves) and the helper
/// picked for it.
/// </summary>
public class DungeonAssault
{
	public Stage missionStage;
	public Floor missionFloor;
	public Wave[] battles;
	public Card helperCard;

	public DungeonAssault(int floorId, List<Wave> waves, Card helper)
	{
		missionFloor = Singleton.dataStore.m_data.GetFloor(floorId);
		missionStage = Singleton.dataStore.m_data.GetStage(missionFloor.stageId);
		battles = waves.ToArray();
		helperCard = helper;
	}
}
