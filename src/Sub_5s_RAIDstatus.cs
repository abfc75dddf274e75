/*
 * Reads the RAID status of one drive entry in Global.combine_hdd_info, chosen by index, and writes
 * a status text and a rebuild percentage back into that entry. Only entries whose model string
 * contains one of three model names are queried; any other entry returns 0 and is left untouched.
 * The device is opened, sent a set command and closed, then reopened 250 ms later for a get call
 * that fills a 1024-byte unmanaged buffer and a VALROREX_5S_RAID_STATUS structure. The reply must
 * carry the expected head signature and a CMD_COMPLETE status byte before any field is decoded,
 * and each negative return value marks the step that stopped it.
 */
using AJBauer;
using System;

namespace QuataRen
{
    public class Sub_5s_RAIDstatus
    {
        /// <summary>
        /// Returns 0 on success or when the model does not match, -1 when a handle cannot be
        /// opened, -4 when the set call fails, -5 when the get call fails, -2 on a wrong head
        /// signature and -3 on a status byte other than CMD_COMPLETE. The -4 and -5 paths also
        /// block on a message box until it is dismissed. SelectOne must be a valid index into
        /// combine_hdd_info.
        /// </summary>
        public int Valrorex_5S_GET_RAID_STATUS(int SelectOne)
        {                    
            int MyStatus = 0;
            
            // IndexOf matches anywhere in the model string and is case-sensitive, so a longer
            // model name that contains "VALROREX 5000" still qualifies, while a lower-case
            // spelling does not.
            if (Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX 5000") >= 0 || Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX 5200") >= 0 || Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX M500") >= 0)
            {
                char SelectSATAHddTag = Convert.ToChar(SelectOne);                

                string prefix;
                IntPtr Ahandle = IntPtr.Zero;

                // A return of 0 from OpenDeviceHANDLEp counts as failure. Nothing is open yet, so
                // the method returns -1 without any cleanup.
                if (ValrorexSMART.OpenDeviceHANDLEp(SelectSATAHddTag, ref Ahandle) == 0)
                {
                    MyStatus = -1;
                    return MyStatus;
                }
                //---------------------------------------------
                
                if (!ValrorexSMART.Valrorex_5S_SET_RAID_STATUS(Ahandle))
                {
                    // The handle is closed before the message box, so it is not held open while
                    // the box waits for the user.
                    ValrorexSMART.CloseDeviceHANDLE(Ahandle);
                    System.Windows.Forms.MessageBox.Show("Valrorex_5S_SET_RAID_STATUS error");                                        
                    MyStatus = -4;
                    return MyStatus;
                }

                // The set handle is closed before the 250 ms pause, and a second handle is opened
                // for the read, so the set and get calls run on separate handles.
                ValrorexSMART.CloseDeviceHANDLE(Ahandle);
                //---------------------------------------------
                System.Threading.Thread.Sleep(250);

                // prefix is always empty here, so the status and rebuild strings below carry no
                // prefix.
                prefix = "";                
                //---------------------------------------------

                char SelectSATAHddTag1 = Convert.ToChar(SelectOne);
                
                IntPtr Ahandle1 = IntPtr.Zero;

                // This is the same open as above, and a -1 return again leaves nothing to close.
                if (ValrorexSMART.OpenDeviceHANDLEp(SelectSATAHddTag1, ref Ahandle1) == 0)
                {
                    MyStatus = -1;
                    return MyStatus;
                }

                Byte[] MyVALROREX_5S_RAID_STATUS1 = new Byte[1024];
                // Marshal.SizeOf of a byte is 1, so this allocates 1024 bytes of unmanaged memory.
                // Both structures are new instances that the get call fills through ref.
                IntPtr RAID_STATUSBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(MyVALROREX_5S_RAID_STATUS1[0]) * MyVALROREX_5S_RAID_STATUS1.Length);
                VALROREX_5S_RAID_STATUS MyVALROREX_5S_RAID_STATUSinfomation1 = new VALROREX_5S_RAID_STATUS();
                Garrarix_Template MyVALROREX_5S_RAID_STATUSinformation1p = new Garrarix_Template();

                bool GotStatus = ValrorexSMART.Valrorex_5S_GET_RAID_STATUS(Ahandle1, RAID_STATUSBuffer, ref MyVALROREX_5S_RAID_STATUSinformation1p, ref MyVALROREX_5S_RAID_STATUSinfomation1);
                // The handle is closed and the buffer freed straight after the call and before
                // GotStatus is checked. Every return path from here on has therefore already
                // released both.
                ValrorexSMART.CloseDeviceHANDLE(Ahandle1);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(RAID_STATUSBuffer);

                if (!GotStatus)
                {
                    System.Windows.Forms.MessageBox.Show("Valrorex_5S_GET_RAID_STATUS error");                    
                    MyStatus = -5;
                    return MyStatus;
                }

                // The check below only needs the signature text to appear somewhere in the string
                // built from g_HeadSignature, not to fill it exactly.
                string myHeadSignature = new string(MyVALROREX_5S_RAID_STATUSinfomation1.g_HeadSignature);
                Byte VARAIDStatus = MyVALROREX_5S_RAID_STATUSinfomation1.g_Status;

                if (myHeadSignature.IndexOf("__WAREMAX6182A__") < 0)
                {
                    MyStatus = -2;
                    return MyStatus;
                }

                // Any status byte other than CMD_COMPLETE is an invalid reply and returns -3.
                if (VARAIDStatus != Global.CMD_COMPLETE)
                {
                    MyStatus = -3;
                    return MyStatus;
                }

                Byte RS_Header_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[0];                
                Byte RS_Header_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[1];                
                Byte RS_Header_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[2];                
                Byte RS_Header_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[3];
                Byte RS_Header_4 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[4];
                Byte RS_Header_5 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[5];
                Byte RS_Header_6 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[6];
                Byte RS_Header_7 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Header[7];
                Byte RS_Type_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Type[0];
                Byte RS_Type_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Type[1];
                Byte RS_Type_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Type[2];
                Byte RS_Type_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Type[3];
                Byte RS_Command_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Command[0];
                Byte RS_Command_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Command[1];
                Byte RS_Command_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Command[2];
                Byte RS_Command_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Command[3];
                Byte RS_Mode = MyVALROREX_5S_RAID_STATUSinfomation1.g_Mode;

                Byte RS_Disks = MyVALROREX_5S_RAID_STATUSinfomation1.g_Disks;
                Byte RS_Volumes = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volumes;

                Byte RS_VHDD_Reason = MyVALROREX_5S_RAID_STATUSinfomation1.g_VHDD_Reason;

                string myStatus = "";

                // Only the volume 0 status byte is decoded. Codes 0x00–0x05, 0x10 and 0x11 map to
                // text; any other code leaves myStatus empty, so RAID_System_Status is overwritten
                // with an empty string.
                Byte Volume0_Status = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Status;
                switch (Volume0_Status)
                {
                    case 0x00:
                        myStatus = "Normal";
                        break;

                    case 0x01:
                        myStatus = "Degraded";
                        break;

                    case 0x02:
                        myStatus = "Rebuilding";
                        break;

                    case 0x03:
                        myStatus = "Rebuild Failed";
                        break;

                    case 0x04:
                        myStatus = "Data Lost";
                        break;

                    case 0x05:
                        myStatus = "Migrating";
                        break;

                    case 0x10:
                        myStatus = "Not Configured";
                        break;

                    case 0x11:
                        myStatus = "Broken";
                        break;

                    default:
                        break;
                }

                Global.combine_hdd_info[SelectOne].RAID_System_Status = prefix + myStatus;
                //-------------------

                Byte Volume0_Mode = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Mode;

                Byte Volume0_Stripe_Size = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Stripe_Size;

                Byte Volume0_BytesPerBlock_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_BytesPerBlock[0];
                Byte Volume0_BytesPerBlock_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_BytesPerBlock[1];

                Byte Volume0_Total_Blocks_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[0];
                Byte Volume0_Total_Blocks_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[1];
                Byte Volume0_Total_Blocks_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[2];
                Byte Volume0_Total_Blocks_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[3];
                Byte Volume0_Total_Blocks_4 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[4];
                Byte Volume0_Total_Blocks_5 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[5];
                Byte Volume0_Total_Blocks_6 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[6];
                Byte Volume0_Total_Blocks_7 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[7];

                // The array takes g_Volume0_Total_Blocks in reverse order, and the sum below uses
                // ConverIndex[0..4], which are source bytes 7 down to 3. The count is therefore
                // read big-endian from bytes 3 to 7 as a 40-bit value, and bytes 0 to 2 take no
                // part. Example: bytes 00 00 00 00 01 00 00 00 give 1 << 24 = 16777216.
                Byte[] ConverIndex = new Byte[7];
                ConverIndex[0] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[7];
                ConverIndex[1] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[6];
                ConverIndex[2] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[5];
                ConverIndex[3] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[4];
                ConverIndex[4] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[3];
                ConverIndex[5] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Total_Blocks[2];

                ulong TotalBlock = 0;
                try
                {
                    TotalBlock = (Convert.ToUInt64(ConverIndex[4]) << 32) + (Convert.ToUInt64(ConverIndex[3]) << 24)
                        + (Convert.ToUInt64(ConverIndex[2]) << 16) + (Convert.ToUInt64(ConverIndex[1]) << 8) + (Convert.ToUInt64(ConverIndex[0]));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                // This holds the 40-bit value from above unchanged, with no multiplication by a
                // block size. It is used only as the divisor for the rebuild percentage.
                ulong TotalCapacityinBytes = TotalBlock;

                Byte Volume0_Start_LBA_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[0];
                Byte Volume0_Start_LBA_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[1];
                Byte Volume0_Start_LBA_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[2];
                Byte Volume0_Start_LBA_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[3];
                Byte Volume0_Start_LBA_4 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[4];
                Byte Volume0_Start_LBA_5 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[5];
                Byte Volume0_Start_LBA_6 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[6];
                Byte Volume0_Start_LBA_7 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Start_LBA[7];

                Byte Volume0_End_LBA_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[0];
                Byte Volume0_End_LBA_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[1];
                Byte Volume0_End_LBA_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[2];
                Byte Volume0_End_LBA_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[3];
                Byte Volume0_End_LBA_4 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[4];
                Byte Volume0_End_LBA_5 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[5];
                Byte Volume0_End_LBA_6 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[6];
                Byte Volume0_End_LBA_7 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_End_LBA[7];

                Byte Volume0_Tag_LBA_0 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[0];
                Byte Volume0_Tag_LBA_1 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[1];
                Byte Volume0_Tag_LBA_2 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[2];
                Byte Volume0_Tag_LBA_3 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[3];
                Byte Volume0_Tag_LBA_4 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[4];
                Byte Volume0_Tag_LBA_5 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[5];
                Byte Volume0_Tag_LBA_6 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[6];
                Byte Volume0_Tag_LBA_7 = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[7];

                // This array is built the same way as ConverIndex, so Volume0_Tag_LBA is bytes 3
                // to 7 of g_Volume0_Tag_LBA read big-endian.
                Byte[] ConverIndex1 = new Byte[7];
                ConverIndex1[0] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[7];
                ConverIndex1[1] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[6];
                ConverIndex1[2] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[5];
                ConverIndex1[3] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[4];
                ConverIndex1[4] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[3];
                ConverIndex1[5] = MyVALROREX_5S_RAID_STATUSinfomation1.g_Volume0_Tag_LBA[2];

                UInt64 Volume0_Tag_LBA = 0;
                try
                {
                    Volume0_Tag_LBA = (Convert.ToUInt64(ConverIndex1[4]) << 32) + (Convert.ToUInt64(ConverIndex1[3]) << 24)
                        + (Convert.ToUInt64(ConverIndex1[2]) << 16) + (Convert.ToUInt64(ConverIndex1[1]) << 8) + (Convert.ToUInt64(ConverIndex1[0]));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                // The percentage is tag over total, truncated. With a total of 16777216 and tag
                // bytes 00 00 00 00 00 80 00 00, the tag is 0x80 << 16 = 8388608, giving 8388608 *
                // 100 / 16777216 = 50. Both values fit in 40 bits, so multiplying by 100 cannot
                // overflow a ulong. A zero total leaves the rate at 0, and a tag above the total
                // gives more than 100.
                ulong VolumeRATE = 0;
                if (TotalCapacityinBytes != 0)
                {
                    VolumeRATE = (Volume0_Tag_LBA * 100 / TotalCapacityinBytes);
                }
                // The same value is stored twice: as text in RAID_Rebuild and as an int in
                // i_RAID_Rebuild.
                Global.combine_hdd_info[SelectOne].RAID_Rebuild = prefix + String.Format("{0}", VolumeRATE);
                Global.combine_hdd_info[SelectOne].i_RAID_Rebuild = (int)VolumeRATE;

                string myTailSignature = new string(MyVALROREX_5S_RAID_STATUSinfomation1.g_TailSignature);
            }

            return MyStatus;
        }
    }
}
