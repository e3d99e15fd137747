using System.Collections.Generic;

/// How each resource recharges: the seconds one unit costs and the most one recharge may give.
public static class BudgetAccountingTable {
	public static Dictionary<Resource, int> costMolecules = new Dictionary<Resource, int> { { Resource.STAMINA, 300 } };
	public static Dictionary<Resource, int> limits = new Dictionary<Resource, int> { { Resource.STAMINA, 999 } };

	public static void GetResourceInfo(Resource resource, int level, out bool isDependency, out int costMolecule, out int limit) {
		isDependency = false;
		costMolecule = costMolecules[resource] * level;
		limit = limits[resource];
	}
}
