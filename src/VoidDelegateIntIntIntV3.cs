/// <summary>
/// Gem-eating callback; it may change both percent arguments through ref.
/// </summary>
public delegate void VoidDelegateIntIntIntV3(int numEaten, int numEatenLv2, int element, UnityEngine.Vector3 pos, PuzzleGem[] eatenGem, ref float percent, ref float additonalPercentToMagnitude);
