/*
 * Looks up a value in the first INI section whose Name entry reads ELREVIA, ignoring case, and
 * returns null when no such section or key exists.
 */
using PELTELOR.ElreVia.IniFiles;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.EdsFiles.Extensions
{
    public static class IListExtensions
    {
        //从IList<IniSection>中查找Name为ELREVIA的节
        //查找到了就返回该节中stKey的值
        public static string GetToolEntryValue(this IList<IniSection> Array, string stKey)
        {
            string value = null;
            foreach(IniSection section in Array)
            {
                string tmpName = section.GetSectionEntry("Name")?.GetValue();
                if (tmpName != null && tmpName.Equals("ELREVIA", StringComparison.InvariantCultureIgnoreCase))
                {
                    IniSectionEntry entry = section.GetSectionEntry(stKey);
                    if (entry == null)
                    {
                        // The search ends at the first matching section even when that section
                        // lacks the key, so later ELREVIA sections are never consulted.
                        break;
                    }
                    else
                    {
                        value = entry.GetValue();
                    }
                    break;
                }
            }
            return value;
        }
    }
}
