/*
 * Parses an INI file eagerly into an ordered list of sections, each holding key/value entries.
 * Lookups then run only on that list: by name to a section, by section object to its position, and
 * by section and entry name to the value text. Lines before the first header are dropped because
 * no section exists yet to receive them.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.IniFiles
{
    //读取INI文件: [Section]行, Key=Value行, 以;开头的注释行
    public class IniFile
    {
        private string _fileName;
        private List<IniSection> _sections = new List<IniSection>();

        public IniFile(string fileName)
        {
            // The absolute path is resolved once, so ReadFileName(true) returns a full path even
            // for a relative argument.
            _fileName = Path.GetFullPath(fileName);
            IniSection section = null;
            foreach (string line in File.ReadLines(_fileName))
            {
                string s = line.Trim();
                int index = s.IndexOf('=');
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    section = new IniSection(s.Substring(1, s.Length - 2).Trim());
                    _sections.Add(section);
                }
                else if (section != null && !s.StartsWith(";") && index > 0)
                {
                    section.Add(new IniSectionEntry(s.Substring(0, index).Trim(), s.Substring(index + 1).Trim()));
                }
            }
        }

        public string ReadFileName(bool bWithPath)
        {
            return bWithPath ? _fileName : Path.GetFileName(_fileName);
        }

        public IniSection Find(string stName)
        {
            // Returns the first case-insensitive match, so a duplicated header hides the later
            // one; it returns null when no section matches.
            return _sections.Find(section => section.Name.Equals(stName, StringComparison.OrdinalIgnoreCase));
        }

        public int Find(IniSection iniSection)
        {
            // IniSection does not override Equals, so this matches by reference; an equal-named
            // section from another IniFile gives -1.
            return _sections.IndexOf(iniSection);
        }

        public string ReadString(string stName, string stEntryName)
        {
            return Find(stName)?.GetSectionEntry(stEntryName)?.GetValue();
        }

        public string ReadString(string stName, string stEntryName, string stDefault)
        {
            // The default replaces only null, so an empty value is returned as the empty string.
            return ReadString(stName, stEntryName) ?? stDefault;
        }
    }
}
