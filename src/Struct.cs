/*
 * Declares two fixed-size layouts that mirror raw blocks exchanged with a device, for converting
 * between managed code and an unmanaged buffer. With CharSet.Ansi each char array element marshals
 * as one byte, and Pack = 1 removes all padding, so each field's offset is the running sum of the
 * sizes before it and both structs come to 512 bytes. They share the same 80-byte lead-in
 * (signature, reserved bytes, status, more reserved bytes, protocol header, type, command) and the
 * same 16-byte tail signature. They differ only in between: one holds identity, firmware, sensor
 * and capacity fields, the other mode and port counts and per-port disk records.
 */
using System.Runtime.InteropServices;

#region 結構區
/// <summary>
/// Sizes add up as follows: the 80-byte lead-in, data fields from offset 80 to 208, the CRC at
/// 208–212, the acknowledge buffer to 496, and the 16-byte tail to 512.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
public struct VALROREX_5S_CAPABILITIES
{
    #region Header signature
    /// <summary>
    /// Every ByValArray field must hold exactly SizeConst elements when it is converted to
    /// unmanaged memory, and the marshaler rejects a shorter array. Callers therefore need to
    /// allocate each array at its declared length before marshaling.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public char[] g_HeadSignature;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public char[] g_Reserved_1;
    #endregion

    #region Result indicator
    /// <summary>
    /// Status sits at offset 48, after the 16-byte signature and 32 reserved bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Status;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
    public char[] g_Reserved_2;
    #endregion

    #region Protocol header
    /// <summary>
    /// The protocol header starts at offset 64, type follows at 72 and command at 76, so the data
    /// fields begin at offset 80.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Header;
    #endregion

    #region Command Type of host sent
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] g_Type;
    #endregion

    #region Command description
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] g_Command;
    #endregion

    #region Current AIC-5S chip ID
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Chip_ID;
    #endregion

    #region Data to identify receive from specific VALROREX-5S device
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Device_Port;
    #endregion

    #region AIC 5S VID
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Data_VID;
    #endregion

    #region AIC 5S DID
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Data_DID;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Data_Reserved_1;
    #endregion

    #region Firmware version
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Data_Firmware_Version;
    #endregion

    #region Serial number
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Data_Serial_Number;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
    public byte[] g_Data_Reserved_2;
    #endregion

    #region Current mode
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Current_Mode;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
    public byte[] g_Data_Reserved_3;
    #endregion

    #region Temperature sensor capacity
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Temperature_Report;
    #endregion

    #region Fan report capacity
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Fan_Speed_Report;
    #endregion

    #region Fan speed control capacity
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Fan_Speed_Control;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Data_Temperature_Value;
    #endregion

    #region Fan speed
    /// <summary>
    /// Fan speed is kept as two raw bytes at offset 128; the layout fixes only their position, not
    /// how they combine into one number.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Data_Fan_Speed;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
    public byte[] g_Data_Reserved_4;
    #endregion

    #region Model name
    /// <summary>
    /// The model name occupies offsets 160–200, and the 8 capacity bytes follow at 200–208 as raw
    /// bytes.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public char[] g_Data_Model_Name;
    #endregion

    #region Capacity total
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Data_Capacity;
    #endregion

    #region CRC check sum
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] g_CRC;
    #endregion

    #region READ Acknowledge buffer for device read
    /// <summary>
    /// These 284 bytes fill the block from offset 212 to 496, leaving exactly the last 16 bytes for
    /// the tail signature.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 284)]
    public char[] g_AckBuffer;
    #endregion

    #region Tail signature
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public char[] g_TailSignature;
    #endregion
}

/// <summary>
/// This layout is also 512 bytes: the same 80-byte lead-in, four single-byte fields at 80–83, five
/// 76-byte port records from 84 to 464, 32 reserved bytes and the 16-byte tail.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
public struct VALROREX_5S_DISKS_STATUS
{
    #region Header signature
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public char[] g_HeadSignature;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public char[] g_Reserved_1;
    #endregion

    #region Result indicator
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Status;
    #endregion

    #region Reserved
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
    public char[] g_Reserved_2;
    #endregion

    #region Protocol header
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Header;
    #endregion

    #region Command Type of host sent
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] g_Type;
    #endregion

    #region Command description
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public byte[] g_Command;
    #endregion

    #region RAID-5S CURRENT MODE(READ MODE ONLY)
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Mode;
    #endregion

    #region Number of Ports (READ ONLY)
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Ports;
    #endregion

    #region Number of Disks  (READ ONLY)
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Disks;
    #endregion

    #region Reserved for padding
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Reserved_3;
    #endregion

    #region Port 0 (READ ONLY)
    /// <summary>
    /// Ports 0 and 1 are broken out into named fields adding to 76 bytes (1+1+2+40+20+1+1+2+8), the
    /// same size as each raw array for Ports 2–4. Port 0 starts at 84 and Port 1 at 160.
    /// </summary>
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port0_Status;
    #endregion

    #region Port 0 Order (READ ONLY)
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port0_Order;
    #endregion

    #region Reserved for Padding
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Port0_Reserved_1;
    #endregion

    #region Port 0 Model Number of the DISK (READ ONLY)
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public char[] g_Port0_ModelNumber;
    #endregion

    #region Port 0 Serial Number of the DISK (READ ONLY)
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public char[] g_Port0_SerialNumber;
    #endregion

    #region Port 0 Disk Type (READ ONLY)
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port0_DiskType;
    #endregion

    #region Reserved for Padding
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port0_Reserved_2;
    #endregion

    #region Port 0 Bytes per Block
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Port0_BytesPerBlock;
    #endregion

    #region Port 0 Total Blocks
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Port0_TotalBlocks;
    #endregion

    #region Port 1 
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port1_Status;
    #endregion

    #region Port 1 Order
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port1_Order;
    #endregion

    #region Reserved for Padding
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Port1_Reserved_1;
    #endregion

    #region Port 1 Model Number of the DISK
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
    public char[] g_Port1_ModelNumber;
    #endregion

    #region Port 1 Serial Number of the DISK
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
    public char[] g_Port1_SerialNumber;
    #endregion

    #region Port 1 Disk Type
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port1_DiskType;
    #endregion

    #region Reserved for Padding
    [MarshalAs(UnmanagedType.U1)]
    public byte g_Port1_Reserved_2;
    #endregion

    #region Port 1 Bytes per Block
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public byte[] g_Port1_BytesPerBlock;
    #endregion

    #region Port 1 Total Blocks
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
    public byte[] g_Port1_TotalBlocks;
    #endregion

    #region Port 2 (76 Bytes per Port)
    /// <summary>
    /// Ports 2 to 4 are left as raw 76-byte arrays at offsets 236, 312 and 388. Within each, the
    /// parts sit at the same relative offsets as the named Port 0 fields.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76)]
    public byte[] g_Port2_Status;
    #endregion

    #region Port 3 (76 Bytes per Port)
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76)]
    public byte[] g_Port3_Status;
    #endregion

    #region Port 4 (76 Bytes per Port)
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 76)]
    public byte[] g_Port4_Status;
    #endregion

    #region Reserved
    /// <summary>
    /// The port area ends at 464; these 32 bytes plus the 16-byte tail bring the total to 512.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
    public char[] g_Reserved_4;
    #endregion

    #region Tail signature
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
    public char[] g_TailSignature;
    #endregion
}
#endregion
