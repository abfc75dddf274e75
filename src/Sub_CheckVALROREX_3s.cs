/*
 * Reads the state of VALROREX RAID enclosures through the ValrorexSMART native calls and publishes
 * it in Global fields and WinForms check boxes. Both public methods follow the same sequence: turn
 * the slot number into a char, open a device handle, allocate a 1024-byte unmanaged buffer, run
 * the SPTI probe, then close the handle and free the buffer before returning.
 * JustCheckValrorex_3500_M300 only stores the probe's three flags in Global.
 * CheckValrorex_3500_M300 also reads the full INFO block into Global.combine_hdd_info[slot],
 * derives the final system status with VALROREX_State from the drive states it just wrote, and
 * logs the slot.
 */
using AJBauer;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace QuataRen
{
    public class Sub_CheckVALROREX_3s
    {   
        /// <summary>
        /// 判別3500及M300
        /// </summary>
        public bool JustCheckValrorex_3500_M300(int i_hdd, bool isDualSMART) 
        {
            char c_HDD = Convert.ToChar(i_hdd);            
            IntPtr hDevice = new IntPtr();

            int is_opened = ValrorexSMART.OpenDeviceHANDLEp(c_HDD, ref hDevice);

            // A zero result means no handle was opened, and returning here leaves nothing to close
            // or free.
            if (is_opened == 0)
            {
                return false;
            }

            byte[] FullBufdata = new byte[1024];

            // 1024 bytes of unmanaged memory are allocated here, matching FullBufdata, and freed
            // on both paths below.
            IntPtr FullBufDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(FullBufdata[0]) * FullBufdata.Length);

            Garrarix_Template garrarix_Template = new Garrarix_Template();

            bool b_bingo = false;

            // isDualSMART picks which SPTI probe fills garrarix_Template, and both probes share the
            // same buffer.
            if (isDualSMART == false)
            {
                b_bingo = ValrorexSMART.IsValrorex_SPTI(hDevice, FullBufDataPtr, ref garrarix_Template);
            }
            else 
            {
                b_bingo = ValrorexSMART.IsValrorexDualSMART_SPTI(hDevice, FullBufDataPtr, ref garrarix_Template);
            }
            

            if (b_bingo)
            {
                // Copies the first 512 of the 1024 buffer bytes back into the managed array.
                Marshal.Copy(FullBufDataPtr, FullBufdata, 0, 512);

                // Each flag is converted to int whatever its field type in Garrarix_Template.
                // Callers read them from Global after a true result.
                Global.F_Valrorex = Convert.ToInt32(garrarix_Template.f_Valrorex);
                Global.F_FirstHDD = Convert.ToInt32(garrarix_Template.f_FirstHDD);
                Global.F_SecHDD = Convert.ToInt32(garrarix_Template.f_SecHDD);                
                                               
                // hDevice is returned to no caller, so it is closed here too.
                ValrorexSMART.CloseDeviceHANDLE(hDevice);
                Marshal.FreeHGlobal(FullBufDataPtr);
                return true;
            }
            else
            {
                ValrorexSMART.CloseDeviceHANDLE(hDevice);
                Marshal.FreeHGlobal(FullBufDataPtr);

                return false;
            }
        }

        /// <summary>
        /// Reads RAID mode, firmware, drive states, fan, temperature and capacities for the device
        /// in slot comboBox, updates the status check boxes and writes the log. It does nothing
        /// unless the model string names VALROREX 3000, 3500 or M300.
        /// </summary>
        public void CheckValrorex_3500_M300(int comboBox, Button Button_PriHDD, Button Button_SecHDD) 
        {
            // The match is a case-sensitive substring search on g_szModel, so the slot's model
            // string must already be filled in. Other models return at once with no handle opened.
            if (Global.combine_hdd_info[comboBox].g_szModel.IndexOf("VALROREX 3000") >= 0 ||
                Global.combine_hdd_info[comboBox].g_szModel.IndexOf("VALROREX 3500") >= 0 ||
                Global.combine_hdd_info[comboBox].g_szModel.IndexOf("VALROREX M300") >= 0)
            {
                string defaultValue = "[S] ";

                // The prefix ends up empty, so every value below is stored without it. Later
                // comparisons, such as Status_HDD2 against defaultValue + "OFF", test the plain
                // text.
                defaultValue = "";

                int i = comboBox;
                char c_HDD = Convert.ToChar(i);
                IntPtr hDevice = new IntPtr();
                // If the handle cannot be opened, the method returns before allocating and leaves
                // every field of the slot unchanged.
                int is_opened = ValrorexSMART.OpenDeviceHANDLEp(c_HDD, ref hDevice);
                if (is_opened == 0)
                {
                    return;
                }

                byte[] FullBufdata = new byte[1024];
                IntPtr FullBufDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(FullBufdata[0]) * FullBufdata.Length);
                Garrarix_Template garrarix_Template = new Garrarix_Template();
                // Only the result of the single-SMART probe decides whether anything is read. The
                // dual-SMART probe runs afterwards and can overwrite garrarix_Template, so the
                // f_FirstHDD and f_SecHDD checks below see its values.
                bool bArray = ValrorexSMART.IsValrorex_SPTI(hDevice, FullBufDataPtr, ref garrarix_Template);
                ValrorexSMART.IsValrorexDualSMART_SPTI(hDevice, FullBufDataPtr, ref garrarix_Template);
                // When the single-SMART probe fails, nothing is read or logged and the slot keeps
                // its old values. Only the handle and buffer are released.
                if (bArray)
                {
                    // f_Valrorex is read from the template after both probes. When it is not 1,
                    // the INFO block is skipped, but the status derivation and logging below still
                    // run on the slot's existing strings.
                    if (garrarix_Template.f_Valrorex == 1)
                    {
                        Garrarix_INFO garrarix_INFO = new Garrarix_INFO();
                        Garrarix_Template garrarix_Template2 = new Garrarix_Template();

                        // Valrorex_INFO fills garrarix_INFO through its own template, so
                        // garrarix_Template keeps the probe flags used for the drive checks
                        // further down.
                        ValrorexSMART.Valrorex_INFO(hDevice, FullBufDataPtr, ref garrarix_Template2, ref garrarix_INFO);

                        string str;

                        byte raidMode = garrarix_INFO.RaidMode;
                        // Only mode 1 gets a text label. Any other value is stored as its number,
                        // so 0 becomes "0".
                        if (raidMode == 1)
                        {
                            Global.combine_hdd_info[i].RAID_Raid_Mode = defaultValue + "RAID 1, Mirror/SAFE(Default)";
                        }
                        else
                        {
                            Global.combine_hdd_info[i].RAID_Raid_Mode = defaultValue + raidMode.ToString();
                        }

                        string fireware = new string(garrarix_INFO.FirmwareVersion);
                        fireware.Substring(8, 8);
                        // The version is the eight chars at positions 24 to 31 of FirmwareVersion,
                        // which therefore needs at least 32 chars or Substring throws
                        // ArgumentOutOfRangeException. It is stored both as the RAID firmware and
                        // as the slot's firmware revision.
                        string version = fireware.Substring(24, 8);



                        Global.combine_hdd_info[i].RAID_Fireware_Version = defaultValue + version;
                        Global.combine_hdd_info[i].g_szFirmwareRevision = defaultValue + version;

                        str = new string(garrarix_INFO.BootCodeVersion);

                        str = "";
                        // Every set bit adds its text. With RSState 0x05, "Rebuild from Y to X,
                        // Pri HDD had bad sector, " is recorded.
                        if ((garrarix_INFO.RSState & 0x01) == 1)
                        {
                            str = str + "Rebuild from Y to X, ";
                        }
                        if ((garrarix_INFO.RSState & 0x02) > 0)
                        {
                            str = str + "Rebuild from X to Y, ";
                        }
                        if ((garrarix_INFO.RSState & 0x04) > 0)
                        {
                            str = str + "Pri HDD had bad sector, ";
                        }
                        if ((garrarix_INFO.RSState & 0x08) > 0)
                        {
                            str = str + "Sec HDD had bad sector, ";
                        }
                        if ((garrarix_INFO.RSState & 0x10) > 0)
                        {
                            str = str + "System Fail, ";
                        }
                        if ((garrarix_INFO.RSState & 0x20) > 0)
                        {
                            str = str + "Temperature Fail, ";
                        }
                        if ((garrarix_INFO.RSState & 0x40) > 0)
                        {
                            str = str + "Fan Fail, ";
                        }
                        if ((garrarix_INFO.RSState & 0x80) > 0)
                        {
                            str = str + "Scan, ";
                        }

                        // Each label keeps its trailing ", ". With RSState 0, RAID_System_Status
                        // is not written and keeps its previous value, which VALROREX_State reads
                        // later.
                        if (str != "")
                        {
                            Global.combine_hdd_info[i].RAID_System_Status = defaultValue + str;
                        }

                        str = "";
                        string str2 = "";
                        // HDState bits 0x01 to 0x08 describe the primary drive and are tested in
                        // order, so only the lowest set bit counts: 0x06 gives "OK". "Inserted"
                        // changes no check box, and "OK" also paints every primary check box
                        // white. With none of these bits set, Status_HDD1 keeps its previous
                        // value.
                        if ((garrarix_INFO.HDState & 0x01) > 0)
                        {
                            str = str + "Inserted";
                            Global.combine_hdd_info[i].Status_HDD1 = defaultValue + str;
                        }
                        else if ((garrarix_INFO.HDState & 0x02) > 0)
                        {
                            str = str + "OK";

                            Global.combine_hdd_info[i].Status_HDD1 = defaultValue + str;
                            // Exactly one box in PriHDDstateList ends up checked, the one with the
                            // matching name, and all others are cleared.
                            foreach (CheckBox checkBox in Global.PriHDDstateList)
                            {
                                checkBox.ForeColor = Color.White;
                                if (checkBox.Name == "CheckBox_PriOK")
                                {
                                    checkBox.Checked = true;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                        else if ((garrarix_INFO.HDState & 0x04) > 0)
                        {
                            str = str + "OFF";
                            Global.combine_hdd_info[i].Status_HDD1 = defaultValue + str;

                            foreach (CheckBox checkBox in Global.PriHDDstateList)
                            {
                                if (checkBox.Name == "CheckBox_PriOff")
                                {
                                    checkBox.Checked = true;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                        else if ((garrarix_INFO.HDState & 0x08) > 0)
                        {
                            str = str + "FAIL";
                            Global.combine_hdd_info[i].Status_HDD1 = defaultValue + str;

                            foreach (CheckBox checkBox in Global.PriHDDstateList)
                            {

                                if (checkBox.Name == "CheckBox_PriFail")
                                {
                                    checkBox.Checked = true;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }

                            }

                        }

                        // Bits 0x10 to 0x80 follow the same order for the secondary drive. HDState
                        // 0x22 gives "OK" for the primary drive and "OK" for the secondary.
                        if ((garrarix_INFO.HDState & 0x10) > 0)
                        {
                            str2 = str2 + "Inserted";
                            Global.combine_hdd_info[i].Status_HDD2 = defaultValue + str2;
                        }
                        else if ((garrarix_INFO.HDState & 0x20) > 0)
                        {
                            str2 = str2 + "OK";
                            Global.combine_hdd_info[i].Status_HDD2 = defaultValue + str2;


                            // The same one-checked rule applies to SecHDDstateList, but here
                            // ForeColor is not changed.
                            foreach (CheckBox checkBox in Global.SecHDDstateList)
                            {
                                if (checkBox.Name == "CheckBox_SecOK")
                                {
                                    checkBox.Checked = true;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }

                        }
                        else if ((garrarix_INFO.HDState & 0x40) > 0)
                        {
                            str2 = str2 + "OFF";
                            Global.combine_hdd_info[i].Status_HDD2 = defaultValue + str2;

                            foreach (CheckBox checkBox in Global.SecHDDstateList)
                            {
                                if (checkBox.Name == "CheckBox_SecOff")
                                {
                                    checkBox.Checked = true;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }
                        else if ((garrarix_INFO.HDState & 0x80) > 0)
                        {
                            str2 = str2 + "FAIL";
                            Global.combine_hdd_info[i].Status_HDD2 = defaultValue + str2;

                            foreach (CheckBox checkBox in Global.SecHDDstateList)
                            {
                                if (checkBox.Name == "CheckBox_SecFail")
                                {
                                    checkBox.Checked = true;
                                }
                                else
                                {
                                    checkBox.Checked = false;
                                }
                            }
                        }

                        raidMode = garrarix_INFO.Rebuild;
                        // The rebuild byte is kept both as text and as a number. The number
                        // decides between Normal and Rebuilding at the end.
                        Global.combine_hdd_info[i].RAID_Rebuild = defaultValue + raidMode.ToString();
                        Global.combine_hdd_info[i].i_RAID_Rebuild = raidMode;

                        byte[] fan_Speed = garrarix_INFO.Fan_RPM;
                        // The RPM is two little-endian bytes: Fan_RPM {0x20, 0x03} gives 3 * 256 +
                        // 32 = 800.
                        int fanRpm = fan_Speed[1] * 256 + fan_Speed[0];
                        Global.combine_hdd_info[i].RAID_Fan_Speed_rpm = defaultValue + fanRpm.ToString();

                        byte currentTemp = garrarix_INFO.CurrentTemp;
                        Global.combine_hdd_info[i].RAID_CurrentTemp = defaultValue + currentTemp.ToString();


                        // The capacity is a little-endian LBA count built from bytes 0 to 4 of
                        // RaidSystemCapacity. Bytes {0x00, 0x10, 0, 0, 0} give 0x10 << 8 = 4096.
                        byte[] buff = new byte[]{
                         garrarix_INFO.RaidSystemCapacity[0],
                         garrarix_INFO.RaidSystemCapacity[1],
                         garrarix_INFO.RaidSystemCapacity[2],
                         garrarix_INFO.RaidSystemCapacity[3],
                         garrarix_INFO.RaidSystemCapacity[4],
                         garrarix_INFO.RaidSystemCapacity[5]};
                        ulong Volume_LBA = 0;
                        // Shifts of byte values fit in a ulong. If anything throws, the catch only
                        // writes to the console, Volume_LBA stays 0 and the capacity text ends up
                        // empty.
                        try
                        {
                            Volume_LBA = 0 + (Convert.ToUInt64(buff[4]) << 32) +
                                (Convert.ToUInt64(buff[3]) << 24) +
                                (Convert.ToUInt64(buff[2]) << 16) +
                                (Convert.ToUInt64(buff[1]) << 8) +
                                (Convert.ToUInt64(buff[0]));
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                        }
                        // The sizes multiply by 512 and truncate at each division. LBA 1,000,000
                        // gives 512,000,000 bytes, 500,000 KB, 488 MB and 0 GB, so "488 MB" is
                        // chosen.
                        ulong dSizeKB = ((Volume_LBA * 512) / 1024);
                        ulong dSizeMB = (((Volume_LBA * 512) / 1024) / 1024);
                        ulong dSizeGB = ((((Volume_LBA * 512) / 1024) / 1024) / 1024);
                        ulong dSizeTB = (((((Volume_LBA * 512) / 1024) / 1024) / 1024) / 1024);
                        string diskSize = "";

                        // The first unit whose value is above 1 wins, so a value of exactly 1
                        // falls to the next smaller unit. 2,147,483,648 LBAs give 1 TB and are
                        // shown as 1024 GB. At 1 KB or less, no branch matches and the text stays
                        // empty.
                        if (dSizeTB > 1)
                        {
                            diskSize = dSizeTB.ToString() + " TB (" + Volume_LBA.ToString() + ")";
                        }
                        else if (dSizeGB > 1)
                        {
                            diskSize = dSizeGB.ToString() + " GB (" + Volume_LBA.ToString() + ")";
                        }
                        else if (dSizeMB > 1)
                        {
                            diskSize = dSizeMB.ToString() + " MB (" + Volume_LBA.ToString() + ")";
                        }
                        else if (dSizeKB > 1)
                        {
                            diskSize = dSizeKB.ToString() + " KB (" + Volume_LBA.ToString() + ")";
                        }

                        // Only the number and unit are kept and the LBA in parentheses is cut, but
                        // the space before "(" stays, as in "488 MB ". The LBA is stored
                        // separately below.
                        if (diskSize.IndexOf("(") >= 0)
                        {
                            int index = diskSize.IndexOf("(");
                            diskSize = diskSize.Substring(0, index);
                        }

                        Global.combine_hdd_info[i].RAID_System_Capacity = defaultValue + diskSize;

                        Global.combine_hdd_info[i].RAID_System_Capacity_LBA = defaultValue + Volume_LBA.ToString();


                        // With the primary drive flagged, its model, serial and capacity are
                        // decoded. Otherwise all five primary drive fields are blanked.
                        if (garrarix_Template.f_FirstHDD > 0)
                        {
                            Global.combine_hdd_info[i].DiskType_HDD1 = "(Not Support)";

                            string sn = new string(garrarix_INFO.Model_HDD1);
                            string junkString = "";
                            // Each pair of chars is swapped, so "HGTS" becomes "GHST", and with an
                            // odd length the last char is dropped. The model keeps its padding,
                            // while the serial number is trimmed.
                            for (int j = 0; j < sn.Length / 2; j++)
                            {
                                junkString += sn.Substring(2 * j + 1, 1) + sn.Substring(2 * j, 1);
                            }
                            Global.combine_hdd_info[i].Model_HDD1 = defaultValue + junkString;

                            sn = new string(garrarix_INFO.SerialNumber_HDD1);
                            junkString = "";
                            for (int k = 0; k < sn.Length / 2; k++)
                            {
                                junkString += sn.Substring(2 * k + 1, 1) + sn.Substring(2 * k, 1);
                            }
                            Global.combine_hdd_info[i].SerialNumber_HDD1 = defaultValue + junkString.Trim();

                            byte[] buff_HDD1 = new byte[]{
                         garrarix_INFO.Capacity_HDD1[0],
                         garrarix_INFO.Capacity_HDD1[1],
                         garrarix_INFO.Capacity_HDD1[2],
                         garrarix_INFO.Capacity_HDD1[3],
                         garrarix_INFO.Capacity_HDD1[4],
                         garrarix_INFO.Capacity_HDD1[5]

                        };
                            // Uses the same 5-byte little-endian capacity and unit choice as the
                            // RAID capacity above, here for the primary drive.
                            ulong Volume_LBA_HDD1 = 0;
                            try
                            {
                                Volume_LBA_HDD1 = 0 + (Convert.ToUInt64(buff_HDD1[4]) << 32) +
                                    (Convert.ToUInt64(buff_HDD1[3]) << 24) +
                                    (Convert.ToUInt64(buff_HDD1[2]) << 16) +
                                    (Convert.ToUInt64(buff_HDD1[1]) << 8) +
                                    (Convert.ToUInt64(buff_HDD1[0]));
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                            }
                            ulong dSizeKB_HDD1 = ((Volume_LBA_HDD1 * 512) / 1024);
                            ulong dSizeMB_HDD1 = (((Volume_LBA_HDD1 * 512) / 1024) / 1024);

                            ulong dSizeGB_HDD1 = ((((Volume_LBA_HDD1 * 512) / 1024) / 1024) / 1024);

                            ulong dSizeTB_HDD1 = (((((Volume_LBA_HDD1 * 512) / 1024) / 1024) / 1024) / 1024);
                            string diskSize_HDD1 = "";

                            if (dSizeTB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeTB_HDD1.ToString() + " TB (" + Volume_LBA_HDD1.ToString() + ")";
                            }
                            else if (dSizeGB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeGB_HDD1.ToString() + " GB (" + Volume_LBA_HDD1.ToString() + ")";
                            }
                            else if (dSizeMB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeMB_HDD1.ToString() + " MB (" + Volume_LBA_HDD1.ToString() + ")";
                            }
                            else if (dSizeKB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeKB_HDD1.ToString() + " KB (" + Volume_LBA_HDD1.ToString() + ")";
                            }

                            if (diskSize_HDD1.IndexOf("(") >= 0)
                            {
                                int index = diskSize_HDD1.IndexOf("(");
                                diskSize_HDD1 = diskSize_HDD1.Substring(0, index);
                            }

                            Global.combine_hdd_info[i].Capacity_HDD1 = defaultValue + diskSize_HDD1;

                            Global.combine_hdd_info[i].LBA_HDD1 = defaultValue + Volume_LBA_HDD1.ToString();

                        }
                        else
                        {
                            Global.combine_hdd_info[i].DiskType_HDD1 = defaultValue + "";
                            Global.combine_hdd_info[i].Model_HDD1 = defaultValue + "";
                            Global.combine_hdd_info[i].SerialNumber_HDD1 = defaultValue + "";
                            Global.combine_hdd_info[i].Capacity_HDD1 = defaultValue + "";
                            Global.combine_hdd_info[i].LBA_HDD1 = defaultValue + "";
                        }


                        // The secondary drive is decoded only when it is flagged and the HDState
                        // step above did not report it "OFF".
                        if (garrarix_Template.f_SecHDD > 0 && Global.combine_hdd_info[i].Status_HDD2 != defaultValue + "OFF")
                        {
                            Global.combine_hdd_info[i].DiskType_HDD2 = "(Not Support)";

                            string sn = new string(garrarix_INFO.Model_HDD2);
                            string junkString = "";
                            for (int j = 0; j < sn.Length / 2; j++)
                            {
                                junkString += sn.Substring(2 * j + 1, 1) + sn.Substring(2 * j, 1);
                            }
                            Global.combine_hdd_info[i].Model_HDD2 = defaultValue + junkString;

                            sn = new string(garrarix_INFO.SerialNumber_HDD2);
                            junkString = "";
                            for (int k = 0; k < sn.Length / 2; k++)
                            {
                                junkString += sn.Substring(2 * k + 1, 1) + sn.Substring(2 * k, 1);
                            }
                            Global.combine_hdd_info[i].SerialNumber_HDD2 = defaultValue + junkString.Trim();

                            // The locals reuse the _HDD1 names, but every value here comes from
                            // the secondary fields and goes to Capacity_HDD2 and LBA_HDD2.
                            byte[] buff_HDD1 = new byte[]{
                         garrarix_INFO.Capacity_HDD2[0],
                         garrarix_INFO.Capacity_HDD2[1],
                         garrarix_INFO.Capacity_HDD2[2],
                         garrarix_INFO.Capacity_HDD2[3],
                         garrarix_INFO.Capacity_HDD2[4],
                         garrarix_INFO.Capacity_HDD2[5]

                        };
                            ulong Volume_LBA_HDD1 = 0;
                            try
                            {
                                Volume_LBA_HDD1 = 0 + (Convert.ToUInt64(buff_HDD1[4]) << 32) +
                                    (Convert.ToUInt64(buff_HDD1[3]) << 24) +
                                    (Convert.ToUInt64(buff_HDD1[2]) << 16) +
                                    (Convert.ToUInt64(buff_HDD1[1]) << 8) +
                                    (Convert.ToUInt64(buff_HDD1[0]));
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.ToString());
                            }
                            ulong dSizeKB_HDD1 = ((Volume_LBA_HDD1 * 512) / 1024);
                            ulong dSizeMB_HDD1 = (((Volume_LBA_HDD1 * 512) / 1024) / 1024);

                            ulong dSizeGB_HDD1 = ((((Volume_LBA_HDD1 * 512) / 1024) / 1024) / 1024);

                            ulong dSizeTB_HDD1 = (((((Volume_LBA_HDD1 * 512) / 1024) / 1024) / 1024) / 1024);
                            string diskSize_HDD1 = "";

                            if (dSizeTB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeTB_HDD1.ToString() + " TB (" + Volume_LBA_HDD1.ToString() + ")";
                            }
                            else if (dSizeGB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeGB_HDD1.ToString() + " GB (" + Volume_LBA_HDD1.ToString() + ")";
                            }
                            else if (dSizeMB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeMB_HDD1.ToString() + " MB (" + Volume_LBA_HDD1.ToString() + ")";
                            }
                            else if (dSizeKB_HDD1 > 1)
                            {
                                diskSize_HDD1 = dSizeKB_HDD1.ToString() + " KB (" + Volume_LBA_HDD1.ToString() + ")";
                            }

                            if (diskSize_HDD1.IndexOf("(") >= 0)
                            {
                                int index = diskSize_HDD1.IndexOf("(");
                                diskSize_HDD1 = diskSize_HDD1.Substring(0, index);
                            }

                            Global.combine_hdd_info[i].Capacity_HDD2 = defaultValue + diskSize_HDD1;

                            Global.combine_hdd_info[i].LBA_HDD2 = defaultValue + Volume_LBA_HDD1.ToString();

                        }
                        else
                        {
                            Global.combine_hdd_info[i].DiskType_HDD2 = defaultValue + "";
                            Global.combine_hdd_info[i].SerialNumber_HDD2 = defaultValue + "";
                            Global.combine_hdd_info[i].Model_HDD2 = defaultValue + "";
                            Global.combine_hdd_info[i].Capacity_HDD2 = defaultValue + "";
                            Global.combine_hdd_info[i].LBA_HDD2 = defaultValue + "";
                            // A secondary drive that is OFF or no longer flagged is cleared.
                            // Clearing the rebuild count lets it take the Single Disk branch below.
                            Global.combine_hdd_info[i].RAID_Rebuild = 0 + "";
                            Global.combine_hdd_info[i].i_RAID_Rebuild = 0;

                        }

                    }

                    //判斷SingleDisk normal and rebuilding 

                    if (VALROREX_State(i, "Single Disk") && Global.combine_hdd_info[i].i_RAID_Rebuild == 0)
                    {
                        // The final label comes from the drive states written above. One drive OK
                        // and the other OFF with no rebuild gives Single Disk. Both OK with
                        // rebuild 0 gives Normal, and both OK with rebuild above 0 gives
                        // Rebuilding. Otherwise the status from RSState, or from an earlier call,
                        // stays.
                        Global.combine_hdd_info[i].RAID_System_Status = defaultValue + "Single Disk";
                    }
                    else
                    if (VALROREX_State(i, "Normal") && Global.combine_hdd_info[i].i_RAID_Rebuild == 0)
                    {
                        // Normal is reached only when Single Disk does not hold. Once written,
                        // "Normal" also passes the status test for Single Disk on a later call.
                        Global.combine_hdd_info[i].RAID_System_Status = defaultValue + "Normal";
                    }
                    else
                    if (VALROREX_State(i, "Rebuilding") & Global.combine_hdd_info[i].i_RAID_Rebuild > 0)
                    {
                        // The non-short-circuit & evaluates both sides. This changes nothing here,
                        // since VALROREX_State only reads.
                        Global.combine_hdd_info[i].RAID_System_Status = defaultValue + "Rebuilding";
                    }
                    // Global.LogDiskInfo chooses the log: false writes the slot's disk info, true
                    // its fan and temperature info.
                    if (!Global.LogDiskInfo)
                    {
                        Sub_Log.WriteDiskInfo(i);
                    }
                    else 
                    {
                        Sub_Log.WriteFanTempInfo(i);
                    }

                    Marshal.Copy(FullBufDataPtr, FullBufdata, 0, 512);
                }
                // The handle is closed and the unmanaged buffer freed here for both outcomes of
                // the probe.
                ValrorexSMART.CloseDeviceHANDLE(hDevice);
                Marshal.FreeHGlobal(FullBufDataPtr);
            }
        }

        /// <summary>
        /// Tests the strings already stored for slot WhichOne. "Single Disk" needs one drive with
        /// "OK" and the other with "OFF", plus a system status that is null, empty, or contains
        /// "Some Disk Fail" or "Normal". "Normal" and "Rebuilding" both need only "OK" in both
        /// drive statuses, leaving the rebuild count to the caller. Any other State returns false.
        /// Status_HDD1 and Status_HDD2 must be non-null, since IndexOf is called on them.
        /// </summary>
        private bool VALROREX_State(int WhichOne, string State)
        {
            string garrarix_Status = Global.combine_hdd_info[WhichOne].RAID_System_Status;
            string HDD1Status = Global.combine_hdd_info[WhichOne].Status_HDD1;
            string HDD2Status = Global.combine_hdd_info[WhichOne].Status_HDD2;
            bool blank = false;
            if (garrarix_Status == null || garrarix_Status == "")
            {
                blank = true;
            }

            if (State == "Single Disk")
            {
                if ((blank || garrarix_Status.IndexOf("Some Disk Fail") >= 0 || garrarix_Status.IndexOf("Normal") >= 0) &&
                       ((HDD1Status.IndexOf("OK") >= 0 && HDD2Status.IndexOf("OFF") >= 0) || (HDD1Status.IndexOf("OFF") >= 0 && HDD2Status.IndexOf("OK") >= 0)))
                {
                    return true;
                }
            }
            else if (State == "Normal" || State == "Rebuilding")
            {
                if ((HDD1Status.IndexOf("OK") >= 0 && HDD2Status.IndexOf("OK") >= 0))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
