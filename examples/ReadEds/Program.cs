/*
 * Reads the EDS file named by the first command-line argument and prints a fixed set of values
 * from it. The file is wrapped in an IniFileHelper, and every value is read through that helper.
 * The values are the file name with and without its path, several DeviceInfo entries, and the
 * DeviceInfo section's position. It then collects the Tool sections listed under Tools and prints
 * one tool's Command.
 */
using PELTELOR.ElreVia.EdsFiles;
using PELTELOR.ElreVia.EdsFiles.Extensions;
using PELTELOR.ElreVia.IniFiles;
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.ReadEds
{
    //读取命令行给出的EDS文件并打印其中的条目
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no argument it prints usage to stderr and exits with code 1 before any file is
            // touched.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project examples/ReadEds -- FILE.eds");
                return 1;
            }
            // The IniFile constructor reads the whole file at once, so a bad path fails here
            // rather than at a later read.
            IniFileHelper eds = new IniFileHelper(new IniFile(args[0]));
            Print("ReadFileName(false)", eds.ReadFileName(false));
            Print("ReadFileName(true)", eds.ReadFileName(true));
            Print("[FileInfo] FileName", eds.ReadString("FileInfo", "FileName"));
            Print("[DeviceInfo] VendorName", eds.ReadString("DeviceInfo", "VendorName"));
            Print("[DeviceInfo] ProductName", eds.ReadString("DeviceInfo", "ProductName"));
            Print("[DeviceInfo] VendorNumber", eds.ReadUInt("DeviceInfo", "VendorNumber"));
            Print("[DeviceInfo] ProductNumber", eds.ReadUInt("DeviceInfo", "ProductNumber"));
            Print("[DeviceInfo] RevisionNumber", eds.ReadUInt("DeviceInfo", "RevisionNumber"));
            Print("[DeviceInfo] Granularity", eds.ReadInt("DeviceInfo", "Granularity"));
            Print("[DeviceInfo] SimpleBootUpSlave", eds.ReadBool("DeviceInfo", "SimpleBootUpSlave"));
            // The inner Find resolves the section by name, and the outer overload turns that
            // object into its index in file order.
            Print("[DeviceInfo] position", eds.Find(eds.Find("DeviceInfo")));
            List<IniSection> tools = new List<IniSection>();
            int iItems = eds.ReadInt("Tools", "Items");
            // With Items=2 this looks up Tool1 and Tool2; absent sections are skipped, so the list
            // may be shorter than Items.
            for (int i = 1; i <= iItems; i++)
            {
                IniSection tool = eds.Find("Tool" + i);
                if (tool != null)
                {
                    tools.Add(tool);
                }
            }
            Print("ELREVIA tool Command", tools.GetToolEntryValue("Command"));
            return 0;
        }

        private static void Print(string stName, object value)
        {
            // String concatenation prints a null value as nothing after the colon.
            Console.WriteLine(stName + ": " + value);
        }
    }
}
