using System;
using System.Collections.Generic;

/// <summary>
/// What the helper pick does at each of its steps: the view that opens the pick puts what follows
/// it (entering the floor with Managers.LobbyScene.selectedCard) under STEP2_SELECT_HELPER.
/// </summary>
public static class ControlCardSelectHelper {
	public static Dictionary<Card.Monster.Steps, Action> dictHelperSelectState = new Dictionary<Card.Monster.Steps, Action>();
}
