/*
 * Declares the enums that describe EDS data: a bit-flag set of supported functions, a list of type
 * classes and a list of access kinds. Only the flags enum sets explicit values; the other two
 * number their members from zero in declaration order.
 */
using System;

namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>
    /// Each member is a distinct power of two, from 1 up to 0x100000, so members combine with
    /// bitwise OR and are tested with a mask or HasFlag.
    /// </summary>
    [Flags]
    public enum EnumSupportedFunctions
    {
        Nodeguarding_Supported = 1,
        HeartbeatConsuming_Supported = 2,
        HeartbeatProducing_Supported = 4,
        TimeStamp_Supported = 8,
        Time29BitCOBID = 16,
        TimeHighResolution = 32,
        Sync_Supported = 64,
        Sync29BitCOBID = 128,
        EMCY_Supported = 256,
        EMCY29BitCOBID = 512,
        InhibitTimeAvailable = 1024,
        SyncWindowLengthAvailable = 2048,
        SimpleBootupMaster = 4096,
        SimpleBootupSlave = 8192,
        RXPDO = 16384,
        TXPDO = 32768,
        RXPDOMapping = 65536,
        TXPDOMapping = 131072,
        DynamicChannelsSupported = 262144,
        GroupMessagingSupported = 524288,
        MultipleSDOChannelsSupported = 0x100000
    }

    public enum CanTypeclass
    {
        /// <summary>
        /// Implicit values run from 0 to 28 in this order, so inserting or reordering members
        /// changes any number already stored.
        /// </summary>
        TYPE_BOOL,
        TYPE_INT,
        TYPE_BYTE,
        TYPE_WORD,
        TYPE_DINT,
        TYPE_DWORD,
        TYPE_REAL,
        TYPE_TIME,
        TYPE_STRING,
        TYPE_ARRAY,
        TYPE_ENUM,
        TYPE_USERDEF,
        TYPE_BITORBYTE,
        TYPE_POINTER,
        TYPE_SINT,
        TYPE_USINT,
        TYPE_UINT,
        TYPE_UDINT,
        TYPE_DATE, 
        TYPE_TOD,
        TYPE_DT,
        TYPE_VOID,
        TYPE_LREAL,
        TYPE_REF,
        TYPE_OCTET_STRING,
        TYPE_UNICODE_STRING,
        TYPE_DOMAIN,
        TYPE_ULINT,
        TYPE_LINT
    }

    public enum AccessType
    {
        ACCESS_RO,
        ACCESS_WO,
        ACCESS_RW,
        ACCESS_RWR,
        ACCESS_RWW,
        ACCESS_CONST
    }
}
