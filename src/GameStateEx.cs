using System;
using System.Collections.Generic;

/// <summary>
/// The lobby's state while the player picks cards: the step it is at, the card picked, and what
/// each step does once the state switches to it (the states mySelectedState gives).
/// </summary>
public class GameStateEx {
	public Card.Monster.Steps currentStep;
	public Card.Monster.Steps previousStep;
	public Card selectedCard;

	/// <summary>
	/// The cards picked to go into the selected card (upgrade or evolve), in the order picked.
	/// </summary>
	public List<Card> selectedAssistCards = new List<Card>();

	Dictionary<Card.Monster.Steps, Action> _states = new Dictionary<Card.Monster.Steps, Action>();

	/// <summary>
	/// The grid's own taps pick the cards (OnIconTapped), so the item delegates given are not kept.
	/// </summary>
	public GameStateEx(Action<tk2dUIItem> onSelect, Action<tk2dUIItem> onToggle) {
	}

	public List<int> GetSelectedAssistCardUid() {
		return selectedAssistCards.ConvertAll(card => card.cardId);
	}

	public void mySelectedState(Dictionary<Card.Monster.Steps, Action> states) {
		_states = states;
	}

	/// <summary>
	/// The picking starts at its first step.
	/// </summary>
	public void started() {
		currentStep = Card.Monster.Steps.STEP1_SELECT_FLOOR;
	}

	/// <summary>
	/// Moves to the step without running its state.
	/// </summary>
	public void changeStateByStep(Card.Monster.Steps step) {
		currentStep = step;
	}

	/// <summary>
	/// Moves to the step and runs its state.
	/// </summary>
	public void switchStateByStep(Card.Monster.Steps step) {
		previousStep = currentStep;
		currentStep = step;
		Action state;
		if (_states.TryGetValue(step, out state))
			state();
	}
}
