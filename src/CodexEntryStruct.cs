/// <summary>
/// What the codex keeps of each entry it has laid out: the page height it takes and the name it
/// sorts by.
/// </summary>
public struct CodexEntryStruct
{
	public float height;
	public string name;
}
