/// The resources that recharge with time.
public enum Resource {
	STAMINA
}
