using UnityEngine;

/// <summary>
/// The colours of the element effects, by slot (group * MAX_ELEMENT_NUM + element, four groups):
/// from the time Fill sets (now plus its delay), each frame a slot's colour changes by its update
/// function (rendererUpdateFunctions) from the values Fill gave it, or from another slot's colour.
/// </summary>
public class RendererV3Cont : MonoBehaviour
{
	public const int MAX_ELEMENT_NUM = PuzzleManager.MAX_ELEMENT;

	public static RendererV3Cont instance;

	public Color3f.Function[] rendererUpdateFunctions = new Color3f.Function[4 * MAX_ELEMENT_NUM];

	public Color3f[] colors = new Color3f[4 * MAX_ELEMENT_NUM];

	float[] _start = new float[4 * MAX_ELEMENT_NUM];
	float2[] _values = new float2[4 * MAX_ELEMENT_NUM];
	int[] _other = new int[4 * MAX_ELEMENT_NUM];

	void Awake()
	{
		instance = this;
	}

	public void Fill(float delay, int slot, float from, float to)
	{
		Fill(delay, slot, new float2(from, to));
	}

	public void Fill(float delay, int slot, float2 values)
	{
		_start[slot] = Time.time + delay;
		_values[slot] = values;
		_other[slot] = -1;
	}

	public void Fill(float delay, int slot, int otherSlot)
	{
		_start[slot] = Time.time + delay;
		_other[slot] = otherSlot;
	}

	void Update()
	{
		for (int slot = 0; slot < colors.Length; slot++)
		{
			if (rendererUpdateFunctions[slot] == null || Time.time < _start[slot])
				continue;
			Color3f other = _other[slot] < 0 ? colors[slot] : colors[_other[slot]];
			colors[slot] = rendererUpdateFunctions[slot](colors[slot], _values[slot], other, Time.time - _start[slot]);
		}
	}
}
