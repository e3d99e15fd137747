/// The player's data that changes while the game runs.
public class GameDynamicData {
	public static GameDynamicData data = new GameDynamicData();

	public UserInfo userInfo = new UserInfo();

	public Battle battle = new Battle();

	public class UserInfo {
		public int stamina;
		public int maxStamina;
		public float staminaRechargeTime;
		public float staminaRechargeCountdown;
		public int currDungeon;
		/// The helper picked for the floor (null: none).
		public Card helperCard;
		public int deadline;

		public bool StaminaIsFull() {
			return stamina >= maxStamina;
		}
	}

	public class Battle {
		public int diamonds;
	}
}
