/*
 * Queries a storage controller for its capability block and copies the decoded values into the
 * shared device table. The single method first checks that the selected slot's model text contains
 * one of three model names; for any other model it returns 0 without touching the device. For a
 * match it opens the device, sends a set-capabilities command and closes the handle, waits 250 ms,
 * then reopens the device and reads the capability structure. After checking the head signature
 * and the status byte, it formats firmware revision, temperature, fan speed and capacity as
 * strings into Global.combine_hdd_info[SelectOne]. A negative return marks where it stopped: -1
 * the open failed, -5 a command failed, -2 the signature did not match, -3 the status was not
 * complete.
 */
using AJBauer;
using System;
using System.Threading;
using System.Windows.Forms;

namespace QuataRen
{
    /// <summary>
    /// 檢核HW版本
    /// </summary>
    public class Sub_5s_Capabilities
    {
        /// <summary>
        /// SelectOne indexes the ten-slot combine_hdd_info array, so a value outside 0 to 9 throws
        /// before any device call. It is also turned into the device ID char. A return of 0 means
        /// success and also means the model did not match, so callers cannot tell those two apart
        /// by the value alone.
        /// </summary>
        public Int32 Valrorex_5S_GET_CAPABILITIES(Int32 SelectOne)
        {
            Int32 returnvalue = 0;
            String Capability_Modelname;

            // The match is case-sensitive and may sit anywhere in the model string, so a longer
            // name that contains one of these three still qualifies.
            if (Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX 5000") >= 0 ||
                Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX 5200") >= 0 ||
                 Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX M500") >= 0)
            {
                IntPtr the_device_pointer = new IntPtr(0);
                UInt32 size;
                // Convert.ToChar yields the character whose code is SelectOne, so 2 becomes the
                // char with code 2, not the digit '2'.
                char the_array_ID = Convert.ToChar(SelectOne);

                // A zero size from the open call counts as failure and ends the method with -1
                // before any command is sent.
                size = ValrorexSMART.OpenDeviceHANDLEp(the_array_ID, ref the_device_pointer);
                if (size == 0)
                {
                    returnvalue = -1;
                    return returnvalue;
                }

                // The handle is closed before the error box appears, so the device is not held
                // open while the modal dialog waits for the user.
                if (!ValrorexSMART.Valrorex_5S_SET_CAPABILITIES(the_device_pointer))
                {
                    ValrorexSMART.CloseDeviceHANDLE(the_device_pointer);
                    MessageBox.Show("Valrorex_5S_SET_CAPABILITIES error");
                    returnvalue = -5;
                    return returnvalue;
                }
                ValrorexSMART.CloseDeviceHANDLE(the_device_pointer);

                // The set and get commands use separate handles, with a 250 ms pause between
                // closing the first handle and opening the second.
                Thread.Sleep(250);

                String prefix = "[S] ";
                // prefix ends up empty, so every field below gets no prefix.
                prefix = "";

                IntPtr the_device_pointer1 = new IntPtr(0);
                UInt32 size1;
                char the_array_ID1 = Convert.ToChar(SelectOne);

                size1 = ValrorexSMART.OpenDeviceHANDLEp(the_array_ID1, ref the_device_pointer1);
                if (size1 == 0)
                {
                    returnvalue = -1;
                    return returnvalue;
                }

                // SizeOf of one byte is 1, so this allocates a 1024-byte unmanaged buffer that is
                // passed to the get call.
                Byte[] the_input = new Byte[1024];
                IntPtr the_input_pointer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(the_input[0]) * the_input.Length);

                VALROREX_5S_CAPABILITIES capability = new VALROREX_5S_CAPABILITIES();
                Garrarix_Template requested = new Garrarix_Template();

                bool gotCapabilities = ValrorexSMART.Valrorex_5S_GET_CAPABILITIES(the_device_pointer1, the_input_pointer, ref requested, ref capability);
                // The buffer and the handle are released right after the call and before its
                // result is checked, so every exit below runs with nothing left to free.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(the_input_pointer);
                ValrorexSMART.CloseDeviceHANDLE(the_device_pointer1);

                if (!gotCapabilities)
                {
                    MessageBox.Show("Valrorex_5S_GET_CAPABILITIES error");
                    returnvalue = -5;
                    return returnvalue;
                }

                // The head signature chars become a string that must contain the marker text
                // somewhere; if it is missing, -2 is returned and no field is written.
                Capability_Modelname = new String(capability.g_HeadSignature);

                Byte Status = capability.g_Status;

                if (Capability_Modelname.IndexOf("__WAREMAX6182A__") < 0)
                {
                    returnvalue = -2;
                    return returnvalue;
                }
                else if (Status != Global.CMD_COMPLETE)
                {
                    // A status byte other than Global.CMD_COMPLETE returns -3, also before any
                    // field is written.
                    returnvalue = -3;
                    return returnvalue;
                }
                else
                {
                    /* Header*/
                    Byte g_Header_0 = capability.g_Header[0];
                    Byte g_Header_1 = capability.g_Header[1];
                    Byte g_Header_2 = capability.g_Header[2];
                    Byte g_Header_3 = capability.g_Header[3];
                    /* VID*/
                    Byte g_Header_4 = capability.g_Header[4];
                    /* DID*/
                    Byte g_Header_5 = capability.g_Header[5];
                    Byte g_Header_6 = capability.g_Header[6];
                    Byte g_Header_7 = capability.g_Header[7];

                    /* Type*/
                    Byte g_Type_0 = capability.g_Type[0];
                    Byte g_Type_1 = capability.g_Type[1];
                    Byte g_Type_2 = capability.g_Type[2];
                    Byte g_Type_3 = capability.g_Type[3];

                    /* Command*/
                    Byte g_Command_0 = capability.g_Command[0];
                    Byte g_Command_1 = capability.g_Command[1];
                    Byte g_Command_2 = capability.g_Command[2];
                    Byte g_Command_3 = capability.g_Command[3];

                    Byte g_Data_Chip_ID = capability.g_Data_Chip_ID;
                    Byte g_Data_Device_Port = capability.g_Data_Device_Port;
                    Byte g_Data_VID_0 = capability.g_Data_VID[0];
                    Byte g_Data_VID_1 = capability.g_Data_VID[1];
                    Byte g_Data_DID_0 = capability.g_Data_DID[0];
                    Byte g_Data_DID_1 = capability.g_Data_DID[1];
                    Byte g_Data_Firmware_Version_0 = capability.g_Data_Firmware_Version[0];
                    Byte g_Data_Firmware_Version_1 = capability.g_Data_Firmware_Version[1];
                    Byte g_Data_Firmware_Version_2 = capability.g_Data_Firmware_Version[2];
                    Byte g_Data_Firmware_Version_3 = capability.g_Data_Firmware_Version[3];
                    Byte g_Data_Firmware_Version_4 = capability.g_Data_Firmware_Version[4];
                    Byte g_Data_Firmware_Version_5 = capability.g_Data_Firmware_Version[5];
                    Byte g_Data_Firmware_Version_6 = capability.g_Data_Firmware_Version[6];
                    Byte g_Data_Firmware_Version_7 = capability.g_Data_Firmware_Version[7];
                    // Firmware text is the first three bytes as two hex digits each, a dot, then
                    // the low nibble of the fourth byte as one hex digit. Bytes 01, 02, 03 and
                    // 0x15 give "010203.5"; bytes 4 to 7 are not part of the text.
                    String s1 = String.Format("{0:X2}{1:X2}{2:X2}.{3:X1}", g_Data_Firmware_Version_0, g_Data_Firmware_Version_1, g_Data_Firmware_Version_2, g_Data_Firmware_Version_3 & 0x0F);

                    Global.combine_hdd_info[SelectOne].g_szFirmwareRevision = prefix + s1;

                    Byte g_Data_Serial_Number_0 = capability.g_Data_Serial_Number[0];
                    Byte g_Data_Serial_Number_1 = capability.g_Data_Serial_Number[1];
                    Byte g_Data_Serial_Number_2 = capability.g_Data_Serial_Number[2];
                    Byte g_Data_Serial_Number_3 = capability.g_Data_Serial_Number[3];
                    Byte g_Data_Serial_Number_4 = capability.g_Data_Serial_Number[4];
                    Byte g_Data_Serial_Number_5 = capability.g_Data_Serial_Number[5];
                    Byte g_Data_Serial_Number_6 = capability.g_Data_Serial_Number[6];
                    Byte g_Data_Serial_Number_7 = capability.g_Data_Serial_Number[7];

                    Byte g_Data_Current_Mode = capability.g_Data_Current_Mode;

                    Byte g_Data_Temperature_Report = capability.g_Data_Temperature_Report;

                    Byte g_Data_Fan_Speed_Report = capability.g_Data_Fan_Speed_Report;

                    Byte g_Data_Fan_Speed_Control = capability.g_Data_Fan_Speed_Control;

                    Byte g_Data_Temperature_Value = capability.g_Data_Temperature_Value;
                    // Temperature is the single byte's decimal value, so 45 becomes "45"; no unit
                    // is added.
                    Global.combine_hdd_info[SelectOne].RAID_CurrentTemp = prefix + g_Data_Temperature_Value.ToString();

                    Byte g_Data_Fan_Speed_0 = capability.g_Data_Fan_Speed[0];
                    Byte g_Data_Fan_Speed_1 = capability.g_Data_Fan_Speed[1];

                    // Fan speed treats byte 0 as the high byte (16 * 16 is 256), so 0x0B and 0xB8
                    // give 11 * 256 + 184 = 3000.
                    Global.combine_hdd_info[SelectOne].RAID_Fan_Speed_rpm = prefix + ((g_Data_Fan_Speed_0 * 16 * 16) + g_Data_Fan_Speed_1).ToString();

                    Capability_Modelname = new String(capability.g_Data_Model_Name);
                    String Capability_Modelname1 = "";

                    // Each pair of characters is swapped, so "BADC" becomes "ABCD". With an odd
                    // length the last character is dropped, because the loop runs Length / 2
                    // times.
                    for (int findMark = 0; findMark < Capability_Modelname.Length / 2; findMark++)
                    {
                        Capability_Modelname1 = Capability_Modelname1 + Capability_Modelname.Substring((2 * findMark) + 1, 1) + Capability_Modelname.Substring((2 * findMark), 1);
                    }

                    Byte g_Data_Capacity_0 = capability.g_Data_Capacity[0]; //LBA low
                    Byte g_Data_Capacity_1 = capability.g_Data_Capacity[1]; //LBA med.
                    Byte g_Data_Capacity_2 = capability.g_Data_Capacity[2]; //LBA hi
                    Byte g_Data_Capacity_3 = capability.g_Data_Capacity[3];
                    Byte g_Data_Capacity_4 = capability.g_Data_Capacity[4];
                    Byte g_Data_Capacity_5 = capability.g_Data_Capacity[5];
                    Byte g_Data_Capacity_6 = capability.g_Data_Capacity[6];
                    Byte g_Data_Capacity_7 = capability.g_Data_Capacity[7];

                    Byte[] iR_lba = new Byte[7];
                    iR_lba[0] = capability.g_Data_Capacity[0];
                    iR_lba[1] = capability.g_Data_Capacity[1];
                    iR_lba[2] = capability.g_Data_Capacity[2];
                    iR_lba[3] = capability.g_Data_Capacity[3];
                    iR_lba[4] = capability.g_Data_Capacity[4];
                    iR_lba[5] = capability.g_Data_Capacity[5];

                    UInt64 volume = 0;
                    try
                    {
                        // The sector count is built little-endian from bytes 0 to 4, a 40-bit
                        // value. Bytes B0 BE C0 D1 01 give 0x1D1C0BEB0, which is 7814037168
                        // sectors.
                        volume = (Convert.ToUInt64(iR_lba[4]) << 32) + (Convert.ToUInt64(iR_lba[3]) << 24) + (Convert.ToUInt64(iR_lba[2]) << 16) + (Convert.ToUInt64(iR_lba[1]) << 8) + Convert.ToUInt64(iR_lba[0]);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }

                    // Assumes 512-byte sectors. For example, 7814037168 sectors gives 3726 GB and
                    // 3 TB, and 3726 % 1024 = 654 GB is 0.638 TB, so the text reads "3.638 TB".
                    UInt64 DISK_KB = volume * 512 / 1024;
                    // Because the sector count fits in 40 bits, multiplying by 512 stays far below
                    // the UInt64 limit, so none of these products overflows.
                    UInt64 DISK_MB = volume * 512 / 1024 / 1024;
                    UInt64 DISK_GB = volume * 512 / 1024 / 1024 / 1024;
                    UInt64 DISK_TB = volume * 512 / 1024 / 1024 / 1024 / 1024;
                    UInt64 DISK_TBpoint = (volume * 512 / 1024 / 1024 / 1024) % 1024;
                    String DISK_TBData = "";
                    // The first unit whose whole count is above 1 is used, so a count of exactly 1
                    // falls through to the next smaller unit. A 1.5 TB volume (DISK_TB 1, DISK_GB
                    // 1536) therefore prints as "1536 GB". If no unit qualifies, DISK_TBData stays
                    // empty and an empty capacity string is stored.
                    if (DISK_TB > 1)
                    {
                        // ToString("000") keeps leading zeros, so 20 GB beyond a whole TB (20 *
                        // 1000 / 1024 = 19) prints as ".019", not ".19".
                        DISK_TBData = DISK_TB + "." + (DISK_TBpoint * 1000 / 1024).ToString("000") + " TB " + "(" + volume + ")";
                    }
                    else if (DISK_GB > 1)
                    {
                        DISK_TBData = DISK_GB + " GB " + "(" + volume + ")";
                    }
                    else if (DISK_MB > 1)
                    {
                        DISK_TBData = DISK_MB + " MB " + "(" + volume + ")";
                    }
                    else if (DISK_KB > 1)
                    {
                        DISK_TBData = DISK_KB + " KB " + "(" + volume + ")";
                    }

                    // Cuts off the "(sectors)" part but keeps the space before it, e.g. "3.638 TB
                    // ".
                    if (DISK_TBData.IndexOf("(") >= 0)
                    {
                        int cutpoint = DISK_TBData.IndexOf("(");
                        DISK_TBData = DISK_TBData.Substring(0, cutpoint);
                    }

                    // The display text and the raw sector count are stored in separate fields; the
                    // LBA field keeps the full decimal count that the trimmed display text drops.
                    Global.combine_hdd_info[SelectOne].RAID_System_Capacity = prefix + DISK_TBData;
                    Global.combine_hdd_info[SelectOne].RAID_System_Capacity_LBA = prefix + volume.ToString();

                    Byte g_CRC_0 = capability.g_CRC[0];
                    Byte g_CRC_1 = capability.g_CRC[1];
                    Byte g_CRC_2 = capability.g_CRC[2];
                    Byte g_CRC_3 = capability.g_CRC[3];

                    String g_AckBuffer = new String(capability.g_AckBuffer);
                    Capability_Modelname = new String(capability.g_TailSignature);
                }
            }
            // The method reaches this line with 0 both after a full decode and when the model
            // check at the top failed.
            return returnvalue;
        }
    }
}
