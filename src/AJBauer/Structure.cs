/*
 * Marshalling layouts for disk and controller data, plus a combined record for display.
 * ATTRTHRESHOLD and DRIVEATTRIBUTE are packed 12-byte SMART-style entries, and HDD_INFO holds one
 * drive's identity, geometry and transfer modes. Garrarix_INFO maps a 512-byte controller page.
 * _COMBINE_HDD_INFO gathers the same data as strings and copied fields, while the two template
 * structs hold ten fixed name slots and four flag words.
 */
using System;

using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace AJBauer
{
    /// <summary>
    /// Pack = 1 removes padding, so two bytes plus the 10-byte reserved array give exactly 12 bytes
    /// per entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ATTRTHRESHOLD
    {
        public byte bAttrID;
        public byte bWarrantyThreshold;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] bReserved;
    }

    /// <summary>
    /// With Pack = 1 the ushort flags sit at offset 1 instead of being aligned to 2. The entry is
    /// 1+2+1+1+6+1 = 12 bytes; any padding would shift every later entry in an array of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DRIVEATTRIBUTE
    {
        public byte bAttrID;                // Identifies which attribute this is.
        public ushort wStatusFlags;         // Bit flags indicating status of this attribute.
        public byte bAttrValue;             // The value of this attribute.
        public byte bWorstValue;            // The lowest #'d value this attribute has ever hit.

        /// <summary>
        /// Six raw bytes with no width or byte order imposed; a reader must combine them itself.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] bRawValue;             // The raw value this attribute equals.

        public byte bReserved;		   // This value isn't stored in the physical drive.
    }


    /// <summary>
    /// Explicit values 0 to 5 with no gaps; _COMBINE_HDD_INFO.hdd_type uses this type, so
    /// reordering entries changes how stored or cast numbers read.
    /// </summary>
    public enum _HDD_Type
    {
        HDD = 0,
        SSD = 1,
        VALROREX_3500 = 2,
        VALROREX_M300 = 3,
        VALROREX_5000 = 4,
        VALROREX_M500 = 5
    }
    /// <summary>
    /// No StructLayout here, so default sequential layout with natural alignment applies and
    /// padding may fall between fields. The serial and model arrays are 21 and 41 long, one more
    /// than the 20 and 40 used for the same data in Garrarix_INFO.
    /// </summary>
    public struct HDD_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public char[] g_szSerailNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public char[] g_szModel;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public char[] g_szFirmwareRevision;

        /// <summary>
        /// A 32-bit count stops at 4,294,967,295, about 2 TiB at 512 bytes per sector;
        /// g_dwTotalSectors1 at the end is 64-bit and has room for more.
        /// </summary>
        public UInt32 g_dwTotalSectors;

        public UInt16 g_wMinorVersion;
        public UInt16 g_wMajorVersion;
        public UInt16 g_wSecurityStatus;

        public UInt32 g_dwCylinders;
        public UInt32 g_dwHeads;
        public UInt32 g_dwSectorsPerTrack;

        public UInt16 g_wPIOModes;                           // Mode 3 and 4
        public UInt16 g_wSinglewordDMAModes;                 // Mode 0, 1 and 2
        public UInt16 g_wCurrentSinglewordDMAMode;
        public UInt16 g_wMultiwordDMAModes;                  // Mode 0, 1 and 2
        public UInt16 g_wCurrentMultiwordDMAMode;

        public UInt16 g_wMinMultiwordDMATransferCycleTime;        //in ns
        public UInt16 g_wRecommendedMultiwordDMATransferCycleTime;//in ns
        public UInt16 g_wMinPIOTransferCycleTimeWithoutIORDY;     //in ns
        public UInt16 g_wMinPIOTransferCycleTimeWithIORDY;        //in ns
        public UInt16 g_wFeatures;

        public UInt64 g_dwTotalSectors1;



    }
    /// <summary>
    /// Combined record for the screens. Disk identity and controller state are turned into strings
    /// or copied in. The f_ flags carry the same names as in Garrarix_Template. The tesp fillers
    /// keep the same sizes as in Garrarix_INFO.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct _COMBINE_HDD_INFO
    {
        /// <summary>
        /// These fields have no counterpart in HDD_INFO. The fields from hdd_num's neighbour
        /// g_szModel to g_wFeatures repeat HDD_INFO, with model before serial, text as strings and
        /// no 64-bit sector count.
        /// </summary>
        public string g_szHDDName;
        public Boolean IsRebuilding;

        public UInt32 hdd_num;
        public _HDD_Type hdd_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public string g_szModel;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public string g_szSerailNumber;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public string g_szFirmwareRevision;

        public UInt32 g_dwTotalSectors;

        public UInt16 g_wMinorVersion;
        public UInt16 g_wMajorVersion;
        public UInt16 g_wSecurityStatus;

        public UInt32 g_dwCylinders;
        public UInt32 g_dwHeads;
        public UInt32 g_dwSectorsPerTrack;

        public UInt16 g_wPIOModes;                           // Mode 3 and 4
        public UInt16 g_wSinglewordDMAModes;                 // Mode 0, 1 and 2
        public UInt16 g_wCurrentSinglewordDMAMode;
        public UInt16 g_wMultiwordDMAModes;                  // Mode 0, 1 and 2
        public UInt16 g_wCurrentMultiwordDMAMode;

        public UInt16 g_wMinMultiwordDMATransferCycleTime;        //in ns
        public UInt16 g_wRecommendedMultiwordDMATransferCycleTime;//in ns
        public UInt16 g_wMinPIOTransferCycleTimeWithoutIORDY;     //in ns
        public UInt16 g_wMinPIOTransferCycleTimeWithIORDY;        //in ns
        public UInt16 g_wFeatures;


        /// <summary>
        /// These four flags mirror Garrarix_Template field for field. Keep both structs in step.
        /// </summary>
        public UInt32 f_Valrorex;
        public UInt32 f_SecSMART;
        public UInt32 f_FirstHDD;
        public UInt32 f_SecHDD;

        /// <summary>
        /// Text forms of controller state for display. RaidMode, HDState, FirmwareVersion and
        /// BootCodeVersion below share names and sizes with fields in Garrarix_INFO, and RSCapacity
        /// matches its 6-byte RaidSystemCapacity.
        /// </summary>
        public string RAID_System_Mode;
        public string RAID_Raid_Mode;
        public string Status_HDD1;
        public string Status_HDD2;
        public string RAID_Model_Name;
        public string RAID_Fireware_Version;
        public string RAID_System_Capacity_LBA;
        public string RAID_System_Capacity;
        public string LBA_HDD1;
        public string DiskType_HDD1;
        public string LBA_HDD2;
        public string DiskType_HDD2;

        public byte RaidMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] FirmwareVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] BootCodeVersion;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] RSCapacity;

        public byte HDState;
        public string RAID_System_Status;
        public string RAID_Rebuild;
        /// <summary>
        /// An integer kept beside the RAID_Rebuild string; they are separate fields and nothing
        /// here keeps them equal.
        /// </summary>
        public int i_RAID_Rebuild;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public string RAID_Fan_Speed_rpm;
        public string RAID_CurrentTemp;






        /// <summary>
        /// The model, serial and capacity strings below carry SizeConst 40, 20 and 6, the widths of
        /// the matching arrays in Garrarix_INFO. RAID_Fan_Speed_rpm's 2 matches Fan_RPM.
        /// </summary>
        public byte ActiveHDD;
        public byte HDDSpeed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public string Model_HDD1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public string SerialNumber_HDD1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public string Capacity_HDD1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public string Model_HDD2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public string SerialNumber_HDD2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public string Capacity_HDD2;

        /// <summary>
        /// From PageNo down to BS_LBA the fields repeat Garrarix_INFO's fillers and counters with
        /// the same array sizes. Resizing one struct without the other breaks copies between them.
        /// </summary>
        public byte PageNo;
        public byte SPIData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 55)]
        public byte[] tesp1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
        public byte[] tesp2;



        public byte FIndex;

        public byte tesp3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 61)]
        public byte[] tesp4;



        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Signature;


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] tesp5;

        public byte tesp6;



        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] tesp7;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 113)]
        public byte[] tesp8;



        /// <summary>
        /// BS_LBA has room for ten 32-bit values only, so an address above 4,294,967,295 or an
        /// eleventh entry cannot be held.
        /// </summary>
        public byte BadSector;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public uint[] BS_LBA;

    }
    /// <summary>
    /// With one-byte chars the fields fill offsets 0 to 470 without gaps. BadSector sits at 471,
    /// and BS_LBA's ten uints land already aligned at 472, so the struct ends at exactly 512.
    /// Changing any size shifts every later offset.
    /// </summary>
    public struct Garrarix_INFO
    {
        public byte PageNo;
        public byte SPIData;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 55)]
        public byte[] tesp1;

        public byte RaidMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SerialNumber_HDD1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SerialNumber_HDD2;



        /// <summary>
        /// Six raw bytes rather than a number; the per-disk capacities below use the same width.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] RaidSystemCapacity;

        // 1:online ,2:rebuild
        public byte HDState;
        public byte RSState;
        public byte Rebuild;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
        public byte[] tesp2;




        public byte FIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] FirmwareVersion;

        public byte tesp3;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] BootCodeVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 61)]
        public byte[] tesp4;


        /// <summary>
        /// ActiveHDD at 251, Signature at 252–253 and tesp5 close the first 256 bytes, so
        /// Model_HDD1 starts at offset 256.
        /// </summary>
        public byte ActiveHDD;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Signature;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] tesp5;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] Model_HDD1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Capacity_HDD1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] Model_HDD2;


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Capacity_HDD2;

        public byte tesp6;

        /// <summary>
        /// Two raw bytes with no byte order applied.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Fan_RPM;

        public byte CurrentTemp;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] tesp7;


        public byte HDDSpeed;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 113)]
        public byte[] tesp8;





        public byte BadSector;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public uint[] BS_LBA;



    }
    /// <summary>
    /// Ten 64-char slots, D0 to D9; each array shorter than 64 makes marshalling to unmanaged
    /// memory throw.
    /// </summary>
    public struct HDD_Template
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D0_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D1_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D2_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D3_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D4_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D5_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D6_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D7_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D8_Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public char[] D9_Name;
    }

    /// <summary>
    /// Four 32-bit words, 16 bytes with no padding; uint here and UInt32 in _COMBINE_HDD_INFO are
    /// the same type.
    /// </summary>
    public struct Garrarix_Template
    {
        public uint f_Valrorex;
        public uint f_SecSMART;
        public uint f_FirstHDD;
        public uint f_SecHDD;
    }


}
