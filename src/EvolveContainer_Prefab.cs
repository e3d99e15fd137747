/// <summary>
/// The evolve view's box of the material cards picked.
/// </summary>
public class EvolveContainer_Prefab : ContainerObject {
	public TextContent materials_TC;

	public void Setup(System.Collections.Generic.List<Card> materials) {
		materials_TC.text = string.Join(", ", materials.ConvertAll(card => card.cardName).ToArray());
	}
}
