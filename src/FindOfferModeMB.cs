using System.Collections;
using UnityEngine;

/// <summary>
/// The floor's treasure rooms: a room shows a chest (TreasureController) open, with the coins it
/// rolled; a tap on it picks it up and eats it (or the chest is kept for the display). Either way
/// its coins count in the floor's loot (coins), and the dungeon goes on once the chest is gone.
/// </summary>
public class FindOfferModeMB : MonoBehaviour
{
	public int coins;

	/// <summary>
	/// The chests kept for the display.
	/// </summary>
	public int savedChests;

	public void EatItem(int count)
	{
		coins += TreasureController.instance.money * count;
	}

	public void SaveItem(int count)
	{
		savedChests += count;
		EatItem(count);
	}

	/// <summary>
	/// The room: the chest stands open with its coins over it until it is picked up.
	/// </summary>
	public IEnumerator TreasureRoom(GamePlay gamePlay)
	{
		GameObject room = new GameObject("treasureRoom");
		room.transform.parent = gamePlay.transform;
		TreasureController chest = TreasureController.instance = room.AddComponent<TreasureController>();
		chest.gamePlay = gamePlay;
		chest.treasure_GO = new GameObject("treasure_GO");
		chest.treasure_GO.transform.parent = room.transform;
		chest.treasure_GO.AddComponent<Button>().AddCallback(chest.PickUpItem);
		chest.Open_R = new GameObject("open").AddComponent<MeshRenderer>();
		chest.Close_R = new GameObject("close").AddComponent<MeshRenderer>();
		chest.Open_R.transform.parent = chest.Close_R.transform.parent = chest.treasure_GO.transform;
		chest.text_GO = new GameObject("text_GO");
		chest.text_GO.transform.parent = room.transform;
		chest.text_GO.AddComponent<TextMesh>().text = "+" + chest.money;
		chest.ChangeToOpen();

		gamePlay.openTreasureSucceed = false;
		while (!gamePlay.openTreasureSucceed)
			yield return null;
		Destroy(room);
	}
}
