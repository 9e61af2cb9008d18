/*
 * Writes a small EDS fixture into the test output directory, then checks the IniFileHelper readers
 * against it. The checks cover strings, integers in several notations, booleans, section lookup
 * and position, the file name, and the tool entry. They also pin a few enum values. The static
 * _path initializer writes the file before the instance field parses it, and each test instance
 * parses a fresh IniFileHelper.
 */
using PELTELOR.ElreVia.EdsFiles;
using PELTELOR.ElreVia.EdsFiles.Extensions;
using PELTELOR.ElreVia.IniFiles;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace PELTELOR.ElreVia.EdsFiles.Tests
{
    public class IniFileHelperTests
    {
        /// <summary>
        /// Static initializers run before any instance initializer, so _eds at the next field
        /// always finds the file written.
        /// </summary>
        private static readonly string _path = WriteEds();

        private readonly IniFileHelper _eds = new IniFileHelper(new IniFile(_path));

        private static string WriteEds()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "test.eds");
            // Each fixture line covers one case: a comment before any section, padding and quotes
            // around values, '=' inside a value, a lone quote, and a commented key.
            File.WriteAllText(path, string.Join("\n",
                "; a comment line",
                "[DeviceInfo]",
                "VendorName = \"PELTELOR\" ",
                "ProductName='Drive=1'",
                "Quote=\"",
                ";Hidden=1",
                "[Numbers]",
                "Hex=0x1A", "HexH=1Ah", "Octal=012", "Decimal=42", "Negative=-5",
                "Empty=", "Text=abc",
                "Zero=0", "One=1", "Two=2",
                "[Tools]", "Items=2",
                "[Tool1]", "Name=Other", "Command=other.exe",
                "[Tool2]", "Name=ElreVia", "Command=elrevia.exe %1"));
            return path;
        }

        private List<IniSection> Tools()
        {
            return new List<IniSection> { _eds.Find("Tool1"), _eds.Find("Tool2") };
        }

        [Fact]
        public void ReadString_TrimsSpacesAndOneQuotePair_NullOrDefaultWhenMissing()
        {
            Assert.Equal("PELTELOR", _eds.ReadString("DeviceInfo", "VendorName"));
            // Section and entry names match case-insensitively, and the value keeps its inner '='
            // because the parser splits at the first one.
            Assert.Equal("Drive=1", _eds.ReadString("deviceinfo", "PRODUCTNAME"));
            // A single quote character is not a pair, so it comes back unchanged.
            Assert.Equal("\"", _eds.ReadString("DeviceInfo", "Quote"));
            Assert.Null(_eds.ReadString("DeviceInfo", "Missing"));
            Assert.Null(_eds.ReadString("Missing", "VendorName"));
            Assert.Equal("none", _eds.ReadString("DeviceInfo", "Missing", "none"));
            Assert.Equal("PELTELOR", _eds.ReadString("DeviceInfo", "VendorName", "none"));
        }

        [Fact]
        public void CommentLines_AreSkipped()
        {
            // The ";Hidden=1" line is skipped as a comment, so neither key form exists.
            Assert.Null(_eds.ReadString("DeviceInfo", ";Hidden"));
            Assert.Null(_eds.ReadString("DeviceInfo", "Hidden"));
        }

        /// <summary>
        /// 0x1A and 1Ah both read as 1×16+10=26, and the octal 012 reads as 1×8+2=10. Missing,
        /// empty and text values fall back to the default 7.
        /// </summary>
        [Theory]
        [InlineData("Hex", 26)]
        [InlineData("HexH", 26)]
        [InlineData("Octal", 10)]
        [InlineData("Decimal", 42)]
        [InlineData("Negative", -5)]
        [InlineData("Missing", 7)]
        [InlineData("Empty", 7)]
        [InlineData("Text", 7)]
        public void ReadInt_ReadsEachNotation_DefaultOtherwise(string stEntryName, int iExpected)
        {
            Assert.Equal(iExpected, _eds.ReadInt("Numbers", stEntryName, 7));
        }

        /// <summary>
        /// The unsigned reader rejects "-5", so Negative returns the default 7 instead of wrapping.
        /// </summary>
        [Theory]
        [InlineData("Hex", 26u)]
        [InlineData("HexH", 26u)]
        [InlineData("Octal", 10u)]
        [InlineData("Decimal", 42u)]
        [InlineData("Negative", 7u)]
        [InlineData("Missing", 7u)]
        [InlineData("Empty", 7u)]
        [InlineData("Text", 7u)]
        public void ReadUInt_ReadsEachNotation_DefaultOtherwise(string stEntryName, uint uiExpected)
        {
            Assert.Equal(uiExpected, _eds.ReadUInt("Numbers", stEntryName, 7));
        }

        [Fact]
        public void ReadBool_ZeroAndOne_DefaultOtherwise()
        {
            Assert.False(_eds.ReadBool("Numbers", "Zero", true));
            Assert.True(_eds.ReadBool("Numbers", "One"));
            // "2" is neither 0 nor 1, so the default decides: true here, and false when none is
            // given, as the next assertion shows.
            Assert.True(_eds.ReadBool("Numbers", "Two", true));
            Assert.False(_eds.ReadBool("Numbers", "Two"));
            Assert.True(_eds.ReadBool("Numbers", "Missing", true));
            bool value;
            Assert.True(ValueConverter.TryParseBool("1", out value) && value);
            Assert.True(ValueConverter.TryParseBool("0", out value) && !value);
            Assert.False(ValueConverter.TryParseBool("2", out value));
            Assert.False(ValueConverter.TryParseBool("abc", out value));
        }

        [Fact]
        public void Find_GivesSectionAndItsPosition()
        {
            IniSection section = _eds.Find("numbers");
            Assert.NotNull(section);
            // DeviceInfo is at index 0, so Numbers is at 1; the leading comment line creates no
            // section.
            Assert.Equal(1, _eds.Find(section));
            Assert.Null(_eds.Find("Missing"));
            // A section from a second IniFile of the same file is a distinct object, so its
            // position is -1.
            Assert.Equal(-1, _eds.Find(new IniFile(_path).Find("Numbers")));
        }

        [Fact]
        public void ReadFileName_WithOrWithoutPath()
        {
            // _path is already absolute because it is built from AppContext.BaseDirectory.
            Assert.Equal(_path, _eds.ReadFileName(true));
            Assert.Equal("test.eds", _eds.ReadFileName(false));
        }

        [Fact]
        public void GetToolEntryValue_ReadsTheElreviaTool_NullOtherwise()
        {
            // Of Tool1 (Name=Other) and Tool2 (Name=ElreVia), only Tool2's Command is returned; a
            // list holding just Tool1 yields null.
            Assert.Equal("elrevia.exe %1", Tools().GetToolEntryValue("Command"));
            Assert.Null(Tools().GetToolEntryValue("Missing"));
            Assert.Null(new List<IniSection> { _eds.Find("Tool1") }.GetToolEntryValue("Command"));
        }

        [Fact]
        public void EdsDataTypes_KeepTheirValues()
        {
            // These assertions pin the enums' numeric values, so renumbering a member fails here.
            Assert.Equal(0x100000, (int)EnumSupportedFunctions.MultipleSDOChannelsSupported);
            Assert.Equal(28, (int)CanTypeclass.TYPE_LINT);
            Assert.Equal(5, (int)AccessType.ACCESS_CONST);
        }
    }
}
