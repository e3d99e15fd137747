/*
 * Groups the option lists for the game's scroll menus, one public list per menu. Nothing here
 * fills them, so every list and currentToolsOption stay null until something outside assigns them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameMenuData
{
    public List<ScrollMenuOptionData> toolsOptions;
    public List<ScrollMenuOptionData> socialOptions;
    public List<ScrollMenuOptionData> shopOptions;
    public List<ScrollMenuOptionData> gashaponOptions;
    public List<ScrollMenuOptionData> monsterOptions;
    public List<ScrollMenuOptionData> teamSelections;
    public List<ScrollMenuOptionData> boxSelections;
    public List<ScrollMenuOptionData> friendOptions;
    public List<ScrollMenuOptionData> magicStoneOptions;
    public List<ScrollMenuOptionData> inventoryOptions;

    /// <summary>
    /// One option held apart from the lists; null by default.
    /// </summary>
    public ScrollMenuOptionData currentToolsOption;

    public GameMenuData()
    {
    }

    private void setToolsOptions()
    {
    }

    private void setShopOptions()
    {
    }

    private void setGashaponOptions()
    {
    }

    private void setSocialOptions()
    {
    }

    private void setMonsterOptions()
    {
    }

    private void setTeamSelections()
    {
    }

    private void setBoxSelections()
    {
    }

    private void setFriendSelections()
    {
    }

    private void setMagicStoneOptions()
    {
    }

    private void SetInventoryOptions()
    {
    }
}
