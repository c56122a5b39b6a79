using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts by key, one key=text line each in Resources/localization.txt. An unknown key returns the key.
/// </summary>
public static class Localization {
    private static Dictionary<string, string> texts;

    public static string getText(string key) {
        if (texts == null) {
            texts = new Dictionary<string, string>();
            foreach (string line in Resources.Load<TextAsset>("localization").text.Split('\n')) {
                int at = line.IndexOf('=');
                if (at > 0)
                    texts[line.Substring(0, at)] = line.Substring(at + 1).Trim();
            }
        }
        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }
}
