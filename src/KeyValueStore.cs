/*
 * Stores objects in two levels, section then key, keeping the first value added for each key.
 */
using System.Collections.Generic;

public sealed class KeyValueStore
{
    #region fields

    private Dictionary<string, Dictionary<string, object>> entries = 
        new Dictionary<string, Dictionary<string, object>>();

    #endregion

    #region methods

    /// <summary>
    /// Creates the section even when the key turns out to exist; a duplicate key returns false and
    /// keeps the old value, and a null section or key throws.
    /// </summary>
    public bool TryAddEntry(string section, string key, object value)
    {
        if (!this.entries.ContainsKey(section))
        {
            this.entries.Add(section, new Dictionary<string, object>());
        }
        if (!this.entries[section].ContainsKey(key))
        {
            this.entries[section].Add(key, value);
            return true;
        }
        return false;
    }

    #endregion
}
