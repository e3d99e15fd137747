using System.Collections.Generic;

/// <summary>
/// A floor of a stage, as the floor list shows it and a battle plays it: what it costs, its bonus,
/// its boss and its waves of enemies, with the player's progress on it.
/// </summary>
public class Floor
{
    public int floorId;
    public int stageId;
    public int floorParentId;
    public int stamina;
    public int suggestStar;
    public string boss;
    public GameJSON.Floor.Bonus bonus;
    public List<Wave> waves;
    public int floorRemainCount;
    public bool isCleared;

    public Floor(GameJSON.Floor data)
    {
        floorId = data.floorId;
        stageId = data.stageId;
        floorParentId = data.floorParentId;
        stamina = data.stamina;
        suggestStar = data.suggestStar;
        boss = data.boss;
        bonus = data.bonus;
        waves = new List<Wave>();
        foreach (GameJSON.Wave wave in data.waves ?? new GameJSON.Wave[0])
            waves.Add(new Wave(wave));
        floorRemainCount = data.floorRemainCount;
        isCleared = data.cleared;
    }

    /// <summary>
    /// A floor is locked while its stage is.
    /// </summary>
    public bool isLocked
    {
        get { return Singleton.dataStore.m_data.GetStage(stageId).isLocked; }
    }

    /// <summary>
    /// An open floor can be entered while the player has entries left on it.
    /// </summary>
    public bool canAccess
    {
        get { return !isLocked && floorRemainCount > 0; }
    }

    /// <summary>
    /// The floor's number in its stage, from 1.
    /// </summary>
    public int no
    {
        get { return new List<int>(Singleton.dataStore.m_data.GetStage(stageId).floors.Keys).IndexOf(floorId) + 1; }
    }

    public ScrollMenuOptionFloor.Status status
    {
        get { return isCleared ? ScrollMenuOptionFloor.Status.CLEAR : ScrollMenuOptionFloor.Status.NEW; }
    }
}
