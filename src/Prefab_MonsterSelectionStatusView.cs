/// <summary>
/// A card's status in a selection: its name and level.
/// </summary>
public class Prefab_MonsterSelectionStatusView : ContainerObject {
	public TextContent status_TC;

	public void Setup(Card card) {
		status_TC.text = card.cardName + " " + SFUIUtils.GetMonsterTextLevel(card.level, card.maxLevel);
	}
}
