using System;
using System.Collections.Generic;

/// <summary>
/// Orders codex entry keys by the names the codex gave them (CodexMainPanel.EntryData), so each
/// chapter reads alphabetically and a god's pages stay together; keys not laid out yet sort by
/// themselves after those that are.
/// </summary>
public class CodexComparer : IComparer<string>
{
	public int Compare(string _a, string _b)
	{
		Dictionary<string, CodexEntryStruct> data = CodexMainPanel.EntryData;
		CodexEntryStruct entryA = new CodexEntryStruct();
		CodexEntryStruct entryB = new CodexEntryStruct();
		bool hasA = data != null && data.TryGetValue(_a, out entryA);
		bool hasB = data != null && data.TryGetValue(_b, out entryB);

		if (hasA && hasB)
		{
			int byName = string.Compare(entryA.name, entryB.name, StringComparison.OrdinalIgnoreCase);
			if (byName != 0)
			{
				return byName;
			}
		}
		else if (hasA != hasB)
		{
			return hasA ? -1 : 1;
		}
		return string.CompareOrdinal(_a, _b);
	}
}
