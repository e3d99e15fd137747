/// <summary>
/// The floor's battle state that the battle's views follow: the round being played, the floor level
/// started and the normal round started. Setting a value runs its OnChange with the new value.
/// </summary>
public class DataPackageFloorLevelManager {
	public static DataPackageFloorLevelManager instance = new DataPackageFloorLevelManager();

	public Value currentRound = new Value();
	public Value startFloorLevel = new Value();
	public Value startNormalRound = new Value();

	public class Value {
		object _value;

		public EventDelegate.ValueList OnChange = new EventDelegate.ValueList();

		public object value {
			get { return _value; }
			set {
				_value = value;
				EventDelegate.Execute(OnChange, value);
			}
		}
	}
}
