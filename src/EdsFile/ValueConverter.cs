/*
 * Converts trimmed number text to int, uint or bool. GetBase first picks a radix from the text's
 * prefix, then the digits are converted in that radix. Any exception from the conversion is
 * swallowed and reported as a false return with value left at zero.
 */
using System;

namespace PELTELOR.ElreVia.EdsFiles
{
    internal static class ValueConverter
    {
        internal static bool TryParseInt(string text, out int value)
        {
            value = 0;
            try
            {
                text = IniFileHelper.TrimNumberString(text);
                var numBase = GetBase(text);
                if (numBase != 0)
                {
                    if (numBase == 16)
                    {
                        // Up to eight hex digits convert with two's-complement wrapping, so
                        // 0xffffffff gives -1. Longer values throw and return false, even though
                        // GetBase accepted them as 64-bit numbers.
                        value = Convert.ToInt32(text.Substring(2), numBase);
                    }
                    else if (numBase == 8)
                    {
                        // Dropping the leading zero does not change the value; 010 parses as 8.
                        value = Convert.ToInt32(text.Substring(1), numBase);
                    }
                    else
                    {
                        value = Convert.ToInt32(text, numBase);
                    }
                    return true;
                }
            }
            catch{}
            return false;
        }

        internal static bool TryParseUInt(string text, out uint value)
        {
            value = 0;
            try
            {
                text = IniFileHelper.TrimNumberString(text);
                var numBase = GetBase(text);
                if (numBase != 0)
                {
                    if (numBase == 16)
                    {
                        value = Convert.ToUInt32(text.Substring(2), numBase);
                    }
                    else if (numBase == 8)
                    {
                        value = Convert.ToUInt32(text.Substring(1), numBase);
                    }
                    else
                    {
                        // A negative decimal such as -5 passes GetBase but overflows here, so the
                        // method returns false.
                        value = Convert.ToUInt32(text, numBase);
                    }
                    return true;
                }
            }
            catch{}
            return false;
        }

        internal static bool TryParseBool(string text, out bool value)
        {
            uint tmpValue = 0;
            value = false;
            if(TryParseUInt(text, out tmpValue))
            {
                if(tmpValue == 0)
                {
                    value = false;
                }
                else if(tmpValue == 1)
                {
                    value = true;
                }
                // Only 0 and 1 succeed; inputs such as 2 or 0x10 return false with value false.
                return tmpValue <= 1;
            }
            return false;
        }

        internal static int GetBase(string value)
        {
            int numBase = 0;
            try
            {
                value = IniFileHelper.TrimNumberString(value);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Prefixes are tested in this order: 0x for hex, a minus sign for signed
                    // decimal, a leading 0 on text longer than one character for octal, and
                    // otherwise unsigned decimal. A lone 0 is therefore decimal.
                    if (value.StartsWith("0x"))
                    {
                        Convert.ToUInt64(value.Substring(2), 16);
                        numBase = 16;
                    }
                    else if (value.StartsWith("-"))
                    {
                        Convert.ToInt64(value, 10);
                        numBase = 10;
                    }
                    else if (value.StartsWith("0") && value.Length > 1)
                    {
                        // Each branch converts only to check the digits. For example, 08 throws
                        // here and the call returns 0, meaning no valid base.
                        Convert.ToUInt64(value, 8);
                        numBase = 8;
                    }
                    else
                    {
                        Convert.ToUInt64(value, 10);
                        numBase = 10;
                    }
                }
            }
            catch
            {
                numBase = 0;
            }
            return numBase;
        }
    }
}
