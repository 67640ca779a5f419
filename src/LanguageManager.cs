using System.Collections.Generic;
using UnityEngine;

// The game's texts by id, from the language table in Resources: one row an id, then its Chinese and its
// English text, separated by tabs.
public class LanguageManager
{
    private static LanguageManager instance;
    private readonly Dictionary<int, string[]> table = new Dictionary<int, string[]>();

    public static LanguageManager GetInstance()
    {
        if (instance == null)
            instance = new LanguageManager();
        return instance;
    }

    private LanguageManager()
    {
        foreach (string line in Resources.Load<TextAsset>("LanguageTable").text.Split('\n'))
        {
            string[] columns = line.TrimEnd('\r').Split('\t');
            int id;
            if (columns.Length == 3 && int.TryParse(columns[0], out id))
                table[id] = columns;
        }
    }

    public string GetGameText(int id)
    {
        return table[id][M_GameData.language == 0 ? 1 : 2];
    }
}
