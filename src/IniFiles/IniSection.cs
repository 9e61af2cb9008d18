/*
 * Holds one section's entries keyed case-insensitively. Only the parser can create sections or add
 * to them, since both are internal.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.IniFiles
{
    public class IniSection
    {
        private Dictionary<string, IniSectionEntry> _entries = new Dictionary<string, IniSectionEntry>(StringComparer.OrdinalIgnoreCase);

        internal IniSection(string stName)
        {
            Name = stName;
        }

        internal string Name { get; }

        internal void Add(IniSectionEntry entry)
        {
            // The indexer overwrites, so a repeated key in one section keeps the last value.
            _entries[entry.Name] = entry;
        }

        public IniSectionEntry GetSectionEntry(string stEntryName)
        {
            IniSectionEntry entry;
            return _entries.TryGetValue(stEntryName, out entry) ? entry : null;
        }
    }
}
