/// Gives the player what recharges on its own.
public static class Autoplay {
	public static void Recharge(Resource resource, int amount) {
		if (resource == Resource.STAMINA)
			GameDynamicData.data.userInfo.stamina += amount;
	}
}
