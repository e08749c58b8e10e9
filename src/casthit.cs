/// <summary>
/// Holds an index, a distance and a name as one value.
/// </summary>
internal struct casthit
{
	public int index;
	public float distance;
	public string name;
}
