/// <summary>
/// The evolve view's picking: the card to evolve, then the material cards its evolution rule
/// names (a free card of each monster of the rule, picked for the player; a tapped one is put
/// back or picked again).
/// </summary>
public class Inventory_Evolve_StateMangager : GameStateEx {
	public enum Step {
		SELECT_BASE_MONSTER,
		SELECT_MONSTER
	}

	public Step step;

	public Inventory_Evolve_StateMangager(System.Action<tk2dUIItem> onSelect, System.Action<tk2dUIItem> onToggle) : base(onSelect, onToggle) {
	}

	/// <summary>
	/// To picking the card (none picked yet), or to its materials, picked by the rule.
	/// </summary>
	public void to(Step step) {
		this.step = step;
		selectedAssistCards.Clear();
		if (step == Step.SELECT_BASE_MONSTER)
			return;
		foreach (int monsterId in selectedCard.evolutionRule) {
			Card material = Inventory_Selection_View.FreeCards().Find(card => card.monsterId == monsterId && card != selectedCard && !selectedAssistCards.Contains(card));
			if (material != null)
				selectedAssistCards.Add(material);
		}
	}

	public void OnBaseMonsterSelectDelegate(tk2dUIItem item) {
		selectedCard = ((DataCardIcon)item.GetControl<GridViewDataCardIcon>().data).card;
		to(Step.SELECT_MONSTER);
	}

	public void OnMaterialMonsterToggleDelegate(tk2dUIItem item) {
		Card card = ((DataCardIcon)item.GetControl<GridViewDataCardIcon>().data).card;
		if (!selectedAssistCards.Remove(card))
			selectedAssistCards.Add(card);
	}
}
