/*
 * Stores one trimmed key and its raw value text as parsed from a Key=Value line.
 */
namespace PELTELOR.ElreVia.IniFiles
{
    public class IniSectionEntry
    {
        private string _value;

        internal IniSectionEntry(string stName, string stValue)
        {
            Name = stName;
            _value = stValue;
        }

        internal string Name { get; }

        public string GetValue()
        {
            return _value;
        }
    }
}
