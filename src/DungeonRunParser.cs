/*
 * Reads line-based run text in three ways. ParseDungeonRunString fills a DungeonRunSaveData from
 * KEY:VALUE lines. The two TempInfoFile methods read the same kind of text split into sections by
 * STARTRUN, STARTQUESTS, STARTITEMS and STARTGOLD marker lines: one collects loot and gold, the
 * other completed quest types. Each method reads the whole text on its own, so they can run in any
 * order.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Reads the KEY:VALUE text of a run record (.run files, the web's runs) and of the score
/// screen's temporary run file, which adds the completed quests, the loot and the gold.
/// </summary>
public static class DungeonRunParser
{
    private static string[] SplitLines(string _text)
    {
        // Splitting on both characters handles \r\n endings, and RemoveEmptyEntries drops the
        // blank pieces this leaves.
        return _text.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// The run in the text, or null when it holds no run id or a value does not read.
    /// </summary>
    public static DungeonRunSaveData ParseDungeonRunString(string _text)
    {
        if (string.IsNullOrEmpty(_text))
            return null;

        DungeonRunSaveData run = new DungeonRunSaveData();
        try
        {
            foreach (string rawLine in SplitLines(_text))
            {
                string line = rawLine.Trim();
                int colon = line.IndexOf(':');
                // Skips lines with no colon or an empty key.
                if (colon <= 0)
                    continue;

                string key = line.Substring(0, colon);
                // Only the first colon splits, so a value may itself contain colons, and keys are
                // case-sensitive.
                string value = line.Substring(colon + 1);
                // Unknown keys are ignored and a repeated key keeps its last value; e.g.
                // "RUNGUID:abc" then "TIME:95" gives RunGuid "abc" and Time 95.
                switch (key)
                {
                    case "TIME": run.Time = int.Parse(value); break;
                    case "BADGES": run.Badges = int.Parse(value); break;
                    case "CLASS": run.Class = new TypeWrapper { TypeString = value }; break;
                    case "RACE": run.Race = new TypeWrapper { TypeString = value }; break;
                    case "DUNGEON": run.DungeonType = new TypeWrapper { TypeString = value }; break;
                    case "VICTORY": run.Victory = bool.Parse(value); break;
                    case "ESCAPE": run.Escape = bool.Parse(value); break;
                    case "UPLOADED": run.Uploaded = bool.Parse(value); break;
                    case "RUNGUID": run.RunGuid = value; break;
                    case "UNIQUESAVEID": run.UniqueSaveID = value; break;
                }
            }
        }
        catch (FormatException)
        {
            // One unreadable number or bool discards the whole run rather than keeping a part of
            // it.
            return null;
        }

        // A run without a RunGuid counts as no run.
        if (string.IsNullOrEmpty(run.RunGuid))
            return null;
        return run;
    }

    /// <summary>
    /// The loot and gold of the temporary run file.
    /// </summary>
    public static LootData ParseTempInfoFileLoot(string _text)
    {
        LootData loot = new LootData();
        loot.loot = new List<InventoryItem>();

        string section = string.Empty;
        foreach (string rawLine in SplitLines(_text))
        {
            string line = rawLine.Trim();
            // A marker switches the section; lines before the first marker, and run or quest
            // lines, are ignored here.
            if (line == "STARTRUN" || line == "STARTQUESTS" || line == "STARTITEMS" || line == "STARTGOLD")
            {
                section = line;
                continue;
            }

            if (section == "STARTITEMS")
            {
                // Each item line is a type name; names that do not resolve, or build something
                // that is not an InventoryItem, are skipped.
                Type itemType = new TypeWrapper { TypeString = line }.Type;
                if (itemType != null)
                {
                    InventoryItem item = InstanceBuilder.Build(itemType) as InventoryItem;
                    if (item != null)
                        loot.loot.Add(item);
                }
            }
            else if (section == "STARTGOLD")
            {
                int value;
                // Gold values that fail to parse are skipped and leave the field at its default; a
                // repeated line keeps the last value.
                if (line.StartsWith("GOLDPOCKET:") && int.TryParse(line.Substring("GOLDPOCKET:".Length), out value))
                    loot.goldPocket = value;
                else if (line.StartsWith("GOLDTOTAL:") && int.TryParse(line.Substring("GOLDTOTAL:".Length), out value))
                    loot.goldTotal = value;
            }
        }
        return loot;
    }

    /// <summary>
    /// The quests the run completed, from the temporary run file.
    /// </summary>
    public static List<TypeWrapper> ParseTempInfoFileQuests(string _text)
    {
        List<TypeWrapper> quests = new List<TypeWrapper>();

        bool inQuests = false;
        foreach (string rawLine in SplitLines(_text))
        {
            string line = rawLine.Trim();
            if (line == "STARTQUESTS")
            {
                inQuests = true;
                continue;
            }
            // Any other marker ends the quest section, so only lines between STARTQUESTS and the
            // next marker count; unresolved type names are dropped.
            if (line == "STARTITEMS" || line == "STARTGOLD" || line == "STARTRUN")
            {
                inQuests = false;
                continue;
            }
            if (inQuests)
            {
                TypeWrapper quest = new TypeWrapper { TypeString = line };
                if (quest.Type != null)
                    quests.Add(quest);
            }
        }
        return quests;
    }
}
