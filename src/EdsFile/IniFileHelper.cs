/*
 * Wraps an IniFile so that read strings come back with surrounding whitespace and one pair of
 * matching quotes removed, and turns number text into int, uint or bool. Numeric reads pass
 * through TrimNumberString and then ValueConverter, and fall back to the caller's default whenever
 * the entry is missing or does not parse.
 */
using PELTELOR.ElreVia.IniFiles;
using System;

namespace PELTELOR.ElreVia.EdsFiles
{
    //目前看来这是为了封装一次
    internal class IniFileHelper
    {
        private IniFile _iniFile;

        public IniFileHelper(IniFile inifile)
        {
            _iniFile = inifile;
        }

        public IniFile iniFile
        {
            get
            {
                return _iniFile;
            }
        }

        public string ReadFileName(bool bWithPath)
        {
            return _iniFile.ReadFileName(bWithPath);
        }

        public int Find(IniSection iniSection)
        {
            return _iniFile.Find(iniSection);
        }

        public IniSection Find(string stName)
        {
            return _iniFile.Find(stName);
        }

        public bool ReadBool(string stName, string stEntryName, bool bDefault = false)
        {
            // Only 0 and 1 map to a boolean; any other number, such as 2, returns bDefault. A
            // missing or unparsable entry also gives bDefault, because ReadInt then returns the
            // default passed in as 1 or 0.
            int value = ReadInt(stName, stEntryName, bDefault ? 1 : 0);
            if(value == 0)
            {
                return false;
            }
            else if(value == 1)
            {
                return true;
            }
            return bDefault;
        }

        public int ReadInt(string stName, string stEntryName, int iDefault = 0)
        {
            int value = 0;
            string s = ReadString(stName, stEntryName);
            if(string.IsNullOrEmpty(s))
            {
                return iDefault;
            }
            else
            {
                s = TrimNumberString(s);
                if(ValueConverter.TryParseInt(s, out value))
                {
                    return value;
                }
            }
            return iDefault;
        }

        public uint ReadUInt(string stName, string stEntryName, uint uiDefault = 0)
        {
            uint value = 0;
            string s = ReadString(stName, stEntryName);
            // Unlike ReadInt, only null is checked here; an empty string still reaches
            // TryParseUInt, which fails on it, so the default is returned either way.
            if (s == null)
            {
                return uiDefault;
            }
            else
            {
                s = TrimNumberString(s);
                if (ValueConverter.TryParseUInt(s, out value))
                {
                    return value;
                }
            }
            return uiDefault;
        }

        public string ReadString(string stName, string stEntryName)
        {
            return TrimString(_iniFile.ReadString(stName, stEntryName));
        }

        public string ReadString(string stName, string stEntryName, string stDefault)
        {
            return TrimString(_iniFile.ReadString(stName, stEntryName, stDefault));
        }

        private static string TrimString(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            s = s.Trim();
            // Requiring a length above one keeps a lone quote character from being stripped to
            // nothing; for example 'abc' becomes abc, while ' stays as it is.
            if(s.Length > 1 && ((s.StartsWith("'") && s.EndsWith("'")) || (s.StartsWith("\"") && s.EndsWith("\""))))
            {
                s = s.Substring(1, s.Length - 2);
            }
            return s;
        }

        public static string TrimNumberString(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            string result = TrimString(s);
            result = result.ToLowerInvariant();
            // A trailing h marks hexadecimal: 1Fh is lowercased to 1fh and becomes 0x1f, while
            // 0x1Fh becomes 0x1f without a second prefix.
            if (result.EndsWith("h"))
            {
                result = result.Remove(result.Length - 1, 1);
                if (!result.StartsWith("0x"))
                {
                    result = "0x" + result;
                }
            }
            // Commas become dots, so 1,5 is returned as 1.5.
            result = result.Replace(",", ".");
            return result;
        }
    }
}
