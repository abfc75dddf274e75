/*
 * Opens a physical drive by number through ValrorexSMART and fills an HDD_INFO with
 * ChangeATAPI_init. It then frees the buffer and closes the handle before any field is read.
 * SelectHDDnumber turns the combo-box text into that number, which both opens the device and
 * indexes Global.combine_hdd_info. The combo-box overload feeds the device labels, TmpGetInfoList
 * and the shared text boxes; the CopyList overload records the drive in the detection lists and
 * the log; the four-control overload writes a text report. Every overload that opens a drive
 * overwrites Global.HDD_Model, HDD_SerialNumber and HDD_Firmware, so they hold the last drive
 * read.
 */
using AJBauer;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuataRen
{
    /// <summary>
    /// Reads drive identity data through ValrorexSMART and copies it into the shared Global lists,
    /// the text boxes and the device labels.
    /// </summary>
    public class Sub_GetInfo
    {
        //取得硬碟代碼
        public int SelectHDDnumber(string comboBox)
        {
            int HDD_Character_Number;
            int Digits;
            int HDDnumber;
            try
            {
                // Reads the digits after the 8-character "Physical", up to the first "_" after it
                // or to the end of the text: "Physical3_ABC" gives 3 and "Physical12" gives 12.
                HDD_Character_Number = comboBox.IndexOf("Physical");
                if (comboBox.IndexOf("_", HDD_Character_Number) == -1)
                {
                    Digits = comboBox.Length - (HDD_Character_Number + 8);
                    HDDnumber = Convert.ToInt32(comboBox.Substring(HDD_Character_Number + 8, Digits));
                }
                else
                {
                    Digits = comboBox.IndexOf("_", HDD_Character_Number) - (HDD_Character_Number + 8);
                    HDDnumber = Convert.ToInt32(comboBox.Substring(HDD_Character_Number + 8, Digits));
                }
            }
            catch (Exception ex)
            {
                // Any failure lands here and yields 0, which callers then use as drive 0. This
                // includes text without "Physical", where IndexOf gets -1 as a start index and
                // throws, and a non-numeric slice.
                Global.CatchList.Add(" - " + ex.Message + "\r\n");
                HDDnumber = 0;
            }
            return HDDnumber;
        }

        /// <summary>
        /// Reads the drive named in the combo box and stores its identity in the shared Global
        /// fields and in that drive's combine_hdd_info entry. It also highlights the chosen device
        /// label and fills TmpGetInfoList and the registered text boxes.
        /// </summary>
        public void GetHDDInfo(ComboBox comboBox, string WhichDevice)
        {
            int HDDnumber = SelectHDDnumber(comboBox.Text);
            char HDD_character = Convert.ToChar(HDDnumber);
            IntPtr deviceHandle;
            deviceHandle = IntPtr.Zero;
            // A zero result ends the call before any buffer is allocated, so no Global field, list
            // or text box changes.
            if (ValrorexSMART.OpenDeviceHANDLEp(HDD_character, ref deviceHandle) == 0)
            {
                return;
            }
            byte[] b = new byte[1024];
            // This is 1024 bytes of unmanaged memory, since Marshal.SizeOf of a byte is 1; only
            // the first 0x200 (512) bytes are copied back into b.
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(b[0]) * b.Length);
            HDD_INFO info = new HDD_INFO();
            bool initResult = ValrorexSMART.ChangeATAPI_init(deviceHandle, HDDnumber, buffer, ref info);
            // Both outcomes copy, free and close in the same way, so the fields below are read
            // from info whatever the call returned.
            if (!initResult)
            {
                Marshal.Copy(buffer, b, 0, 0x200);
                Marshal.FreeHGlobal(buffer);
                ValrorexSMART.CloseDeviceHANDLE(deviceHandle);
            }
            else
            {
                Marshal.Copy(buffer, b, 0, 0x200);
                Marshal.FreeHGlobal(buffer);
                ValrorexSMART.CloseDeviceHANDLE(deviceHandle);
            }
            // The string is built from the whole char array, any '\0' characters included; this
            // overload stores it untrimmed.
            string model = new string(info.g_szModel);
            Global.HDD_Model = model;
            // combine_hdd_info is indexed by drive number, so it must already hold an entry at
            // HDDnumber.
            Global.combine_hdd_info[HDDnumber].g_szModel = model;
            string serialNumber = new string(info.g_szSerailNumber);
            Global.HDD_SerialNumber = serialNumber;
            Global.combine_hdd_info[HDDnumber].g_szSerailNumber = serialNumber;
            string firmware = new string(info.g_szFirmwareRevision);
            Global.HDD_Firmware = firmware;
            Global.combine_hdd_info[HDDnumber].g_szFirmwareRevision = firmware;
            // This overload reads g_dwTotalSectors1, while the report overload reads the 32-bit
            // g_dwTotalSectors.
            ulong totalSectors = info.g_dwTotalSectors1;
            // The capacity is stored only for drives whose model lacks "VALROREX". For a VALROREX
            // unit the existing RAID capacity values are left as they are.
            if (Global.combine_hdd_info[HDDnumber].g_szModel.IndexOf("VALROREX") < 0)
            {
                Global.combine_hdd_info[HDDnumber].RAID_System_Capacity_LBA = totalSectors.ToString();
                // Bytes are sectors times 512, then divided by 1024 three times with truncation:
                // 1,953,525,168 sectors give 1,000,204,886,016 bytes and "931 GB".
                Global.combine_hdd_info[HDDnumber].RAID_System_Capacity = (totalSectors * 512uL / 1024uL / 1024uL / 1024uL).ToString() + " GB";
            }
            ushort g_wMinorVersion = info.g_wMinorVersion;
            ushort g_wMajorVersion = info.g_wMajorVersion;
            ushort g_wPIOModes = info.g_wPIOModes;
            ushort g_wFeatures = info.g_wFeatures;
            SelectDevice(WhichDevice);
            checkValrorex(HDDnumber);
            // The list is rebuilt as label/value pairs, each label directly followed by its value.
            // The model is kept untrimmed while serial and firmware are trimmed.
            Global.TmpGetInfoList.Clear();
            Global.TmpGetInfoList.Add("PIOmode");
            Global.TmpGetInfoList.Add(g_wPIOModes.ToString());
            Global.TmpGetInfoList.Add("MinorVersion");
            Global.TmpGetInfoList.Add(g_wMinorVersion.ToString());
            Global.TmpGetInfoList.Add("MajorVersion");
            Global.TmpGetInfoList.Add(g_wMajorVersion.ToString());
            Global.TmpGetInfoList.Add("Features");
            Global.TmpGetInfoList.Add(g_wFeatures.ToString());
            Global.TmpGetInfoList.Add("Model Number");
            Global.TmpGetInfoList.Add(model);
            Global.TmpGetInfoList.Add("Serail Number");
            Global.TmpGetInfoList.Add(serialNumber.Trim());
            Global.TmpGetInfoList.Add("Firmware Revision");
            Global.TmpGetInfoList.Add(firmware.Trim());
            // Text boxes are matched by Name: the four numeric fields get the values just read,
            // and the RAID-related ones are blanked. Boxes with any other name are left alone.
            foreach (TextBox TextBoxInfoList in Global.TextBoxInfoList)
            {
                if (TextBoxInfoList.Name == "TextBox_PIOmode")
                {
                    TextBoxInfoList.Text = g_wPIOModes.ToString();
                }
                else if (TextBoxInfoList.Name == "TextBox_Minor")
                {
                    TextBoxInfoList.Text = g_wMinorVersion.ToString();
                }
                else if (TextBoxInfoList.Name == "TextBox_Major")
                {
                    TextBoxInfoList.Text = g_wMajorVersion.ToString();
                }
                else if (TextBoxInfoList.Name == "TextBox_Features")
                {
                    TextBoxInfoList.Text = g_wFeatures.ToString();
                }
                else if (TextBoxInfoList.Name == "TextBox_Systemode")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_ModelName")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_SystemCapacity")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_ModelHDD1")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_PriCapacity")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_PriSerialNumber")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_ModelHDD2")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_SecCapacity")
                {
                    TextBoxInfoList.Text = "";
                }
                else if (TextBoxInfoList.Name == "TextBox_SecSerialNumber")
                {
                    TextBoxInfoList.Text = "";
                }
            }
        }

        //偵測是否為ARAID
        public bool checkValrorex(int i_hdd)
        {
            // This is a case-sensitive substring test on the stored drive name, so "AS" anywhere
            // in it counts.
            if (Global.combine_hdd_info[i_hdd].g_szHDDName.IndexOf("AS") >= 0)
            {
                return true;
            }
            return false;
        }

        //將點選的設備文字變為水藍色，其餘變為灰色
        void SelectDevice(string WhichDevice)
        {
            // Panel_01 to Panel_04 pick list positions 0 to 3 as the Aqua label and turn every
            // other label Gray. Any other value leaves all colours as they were, and a list
            // shorter than the chosen position gets no Aqua label at all.
            if (WhichDevice == "Panel_01")
            {
                for (int i = 0; i < Global.DeviceList.Count; i++)
                {
                    if (i == 0)
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Aqua;
                    }
                    else
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Gray;
                    }
                }
            }
            else if (WhichDevice == "Panel_02")
            {
                for (int i = 0; i < Global.DeviceList.Count; i++)
                {
                    if (i == 1)
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Aqua;
                    }
                    else
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Gray;
                    }
                }
            }
            else if (WhichDevice == "Panel_03")
            {
                for (int i = 0; i < Global.DeviceList.Count; i++)
                {
                    if (i == 2)
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Aqua;
                    }
                    else
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Gray;
                    }
                }
            }
            else if (WhichDevice == "Panel_04")
            {
                for (int i = 0; i < Global.DeviceList.Count; i++)
                {
                    if (i == 3)
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Aqua;
                    }
                    else
                    {
                        Global.DeviceList[i].label.ForeColor = System.Drawing.Color.Gray;
                    }
                }
            }
        }

        /// <summary>
        /// Reads drive number AllHDD directly and touches no controls. With SingleMode true it
        /// updates the identity fields and may still write the log line, but adds no entries to the
        /// detection lists.
        /// </summary>
        public void GetHDDInfo(List<SATAcompare> CopyList, int AllHDD, bool SingleMode)
        {
            int HDDnumber = AllHDD;
            char HDD_character = Convert.ToChar(HDDnumber);
            IntPtr deviceHandle;
            deviceHandle = IntPtr.Zero;
            if (ValrorexSMART.OpenDeviceHANDLEp(HDD_character, ref deviceHandle) == 0)
            {
                return;
            }
            byte[] b = new byte[1024];
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(b[0]) * b.Length);
            HDD_INFO info = new HDD_INFO();
            bool initResult = ValrorexSMART.ChangeATAPI_init(deviceHandle, HDDnumber, buffer, ref info);
            if (!initResult)
            {
                Marshal.Copy(buffer, b, 0, 0x200);
                Marshal.FreeHGlobal(buffer);
                ValrorexSMART.CloseDeviceHANDLE(deviceHandle);
            }
            else
            {
                Marshal.Copy(buffer, b, 0, 0x200);
                Marshal.FreeHGlobal(buffer);
                ValrorexSMART.CloseDeviceHANDLE(deviceHandle);
            }
            string model = new string(info.g_szModel);
            Global.HDD_Model = model;
            // Unlike the first overload, this one stores no capacity in combine_hdd_info;
            // totalSectors only feeds the log line.
            Global.combine_hdd_info[HDDnumber].g_szModel = model;
            string serialNumber = new string(info.g_szSerailNumber);
            Global.HDD_SerialNumber = serialNumber;
            Global.combine_hdd_info[HDDnumber].g_szSerailNumber = serialNumber;
            string firmware = new string(info.g_szFirmwareRevision);
            // Only this overload turns dashes in the firmware string into dots before storing it.
            if (firmware.IndexOf("-") >= 0)
            {
                firmware = firmware.Replace("-", ".");
            }
            Global.HDD_Firmware = firmware;
            Global.combine_hdd_info[HDDnumber].g_szFirmwareRevision = firmware;
            ulong totalSectors = info.g_dwTotalSectors1;
            // For a VALROREX model outside single mode, the code name is model and serial, each
            // with '\0' removed and trimmed, joined by "-".
            if (model.IndexOf("VALROREX") >= 0 && !SingleMode)
            {
                string name = model.Replace("\0", "").Trim();
                string sn = serialNumber.Replace("\0", "").Trim();
                bool outputBuzzerSwitch = true;
                // BuzzerSwitch comes from the last CopyList entry with the same code name; with no
                // match it stays true.
                for (int i = 0; i < CopyList.Count; i++)
                {
                    if (name + "-" + sn == CopyList[i].CodeName)
                    {
                        outputBuzzerSwitch = CopyList[i].BuzzerSwitch;
                    }
                }
                Global.DetectVALROREXList.Add(name);
                Global.ARAIDcodeNameList.Add(name + "-" + sn);
                // ReadSequence is parsed from this drive's g_szHDDName with SelectHDDnumber, so a
                // name without "Physical" gives 0.
                Global.SATValrorexInfoList.Add(new SATAcompare() { CodeName = name + "-" + sn, ReadSequence = SelectHDDnumber(Global.combine_hdd_info[HDDnumber].g_szHDDName), ConnectState = false, BuzzerSwitch = outputBuzzerSwitch });
            }
            // Every drive with a non-empty model string gets an entry here, VALROREX units
            // included, with all log counters at 0. Here ReadSequence comes from OriginalHDDsName
            // rather than g_szHDDName.
            if (model.Length > 0 && !SingleMode)
            {
                string name = model.Replace("\0", "").Trim();
                string sn = serialNumber.Replace("\0", "").Trim();
                // Other callers read SATAllinfoList by drive number, so entries must be added in
                // drive-number order, starting at 0 with none skipped.
                Global.SATAllinfoList.Add(new SATAcompare { CodeName = name + "-" + sn, ReadSequence = SelectHDDnumber(Global.OriginalHDDsName[HDDnumber]), ConnectState = false, TempLogCount = 0, FanLogCount = 0, Zero5LogCount = 0, C5LogCount = 0, C6LogCount = 0 });
                //ReadSequence為硬碟排序
            }
            // The identity line is written only for non-VALROREX drives, and only while LogDiskInfo
            // is false.
            if (model.IndexOf("VALROREX") < 0 && !Global.LogDiskInfo)
            {
                // The log folder is the model-serial code name and the log code is "39". The
                // capacity uses the same sectors-to-GB formula as the first overload.
                Sub_Log.WriteLog(model.Replace("\0", "").Trim() + "-" + serialNumber.Replace("\0", "").Trim(), HDDnumber, "39", "HDD_Info : " + Global.combine_hdd_info[HDDnumber].g_szModel.Replace("\0", "").Trim() + " , " + Global.combine_hdd_info[HDDnumber].g_szSerailNumber.Replace("\0", "").Trim() + " , " + (totalSectors * 512uL / 1024uL / 1024uL / 1024uL).ToString() + " GB");
            }
        }

        /// <summary>
        /// Writes a full identity report for the drive in the combo box into richTextBox01 and
        /// copies it to richTextBox02; listView is only cleared.
        /// </summary>
        public void GetHDDInfo(ComboBox comboBox, ListView listView, RichTextBox richTextBox01, RichTextBox richTextBox02)
        {
            int HDDnumber = SelectHDDnumber(comboBox.Text);
            char HDD_character = Convert.ToChar(HDDnumber);
            IntPtr deviceHandle;
            deviceHandle = IntPtr.Zero;
            // Both controls are cleared before the device is opened, so a failed open leaves them
            // empty.
            listView.Items.Clear();
            richTextBox01.Text = "";
            if (ValrorexSMART.OpenDeviceHANDLEp(HDD_character, ref deviceHandle) == 0)
            {
                return;
            }
            byte[] b = new byte[1024];
            IntPtr buffer = Marshal.AllocHGlobal(Marshal.SizeOf(b[0]) * b.Length);
            HDD_INFO info = new HDD_INFO();
            bool initResult = ValrorexSMART.ChangeATAPI_init(deviceHandle, HDDnumber, buffer, ref info);
            if (!initResult)
            {
                Marshal.Copy(buffer, b, 0, 0x200);
                Marshal.FreeHGlobal(buffer);
                ValrorexSMART.CloseDeviceHANDLE(deviceHandle);
            }
            else
            {
                Marshal.Copy(buffer, b, 0, 0x200);
                Marshal.FreeHGlobal(buffer);
                ValrorexSMART.CloseDeviceHANDLE(deviceHandle);
            }
            string model = new string(info.g_szModel);
            richTextBox01.AppendText("Model Number = " + model + "\r\n");
            richTextBox01.AppendText("\r\n");
            Global.HDD_Model = model;
            Global.combine_hdd_info[HDDnumber].g_szModel = model;
            string serialNumber = new string(info.g_szSerailNumber);
            richTextBox01.AppendText("Serail Number = " + serialNumber + "\r\n");
            richTextBox01.AppendText("\r\n");
            Global.HDD_SerialNumber = serialNumber;
            Global.combine_hdd_info[HDDnumber].g_szSerailNumber = serialNumber;
            string firmware = new string(info.g_szFirmwareRevision);
            richTextBox01.AppendText("Firmware Revision = " + firmware + "\r\n");
            richTextBox01.AppendText("\r\n");
            Global.HDD_Firmware = firmware;
            Global.combine_hdd_info[HDDnumber].g_szFirmwareRevision = firmware;
            uint g_dwTotalSectors = info.g_dwTotalSectors;
            // The uint is widened to ulong first so the multiply by 512 runs in 64 bits. In uint
            // arithmetic, anything from 8,388,608 sectors up would wrap.
            richTextBox01.AppendText("Total Sectors = " + g_dwTotalSectors + " (" + ((ulong)g_dwTotalSectors * 512uL / 1024uL / 1024uL / 1024uL).ToString() + ")");
            richTextBox01.AppendText("\r\n");
            ushort g_wMinorVersion = info.g_wMinorVersion;
            richTextBox01.AppendText("Minor Version = " + g_wMinorVersion);
            richTextBox01.AppendText("\r\n");
            ushort g_wMajorVersion = info.g_wMajorVersion;
            richTextBox01.AppendText("Major Version = " + g_wMajorVersion);
            richTextBox01.AppendText("\r\n");
            ushort g_wSecurityStatus = info.g_wSecurityStatus;
            richTextBox01.AppendText("Security Status = " + g_wSecurityStatus);
            richTextBox01.AppendText("\r\n");
            uint g_dwCylinders = info.g_dwCylinders;
            richTextBox01.AppendText("Cylinders = " + g_dwCylinders);
            richTextBox01.AppendText("\r\n");
            uint g_dwHeads = info.g_dwHeads;
            richTextBox01.AppendText("Heads = " + g_dwHeads);
            richTextBox01.AppendText("\r\n");
            uint g_dwSectorsPerTrack = info.g_dwSectorsPerTrack;
            richTextBox01.AppendText("Sectors Per Track = " + g_dwSectorsPerTrack);
            richTextBox01.AppendText("\r\n");
            ushort g_wPIOModes = info.g_wPIOModes;
            richTextBox01.AppendText("PIO Modes = " + g_wPIOModes);
            richTextBox01.AppendText("\r\n");
            ushort g_wSinglewordDMAModes = info.g_wSinglewordDMAModes;
            richTextBox01.AppendText("Single word DMA Modes = " + g_wSinglewordDMAModes);
            richTextBox01.AppendText("\r\n");
            ushort g_wCurrentSinglewordDMAMode = info.g_wCurrentSinglewordDMAMode;
            richTextBox01.AppendText("Current Single word DMA Mode = " + g_wCurrentSinglewordDMAMode);
            richTextBox01.AppendText("\r\n");
            ushort g_wMultiwordDMAModes = info.g_wMultiwordDMAModes;
            richTextBox01.AppendText("Multi word DMA Modes = " + g_wMultiwordDMAModes);
            richTextBox01.AppendText("\r\n");
            ushort g_wCurrentMultiwordDMAMode = info.g_wCurrentMultiwordDMAMode;
            richTextBox01.AppendText("Current Multi word DMA Mode = " + g_wCurrentMultiwordDMAMode);
            richTextBox01.AppendText("\r\n");
            ushort g_wMinMultiwordDMATransferCycleTime = info.g_wMinMultiwordDMATransferCycleTime;
            richTextBox01.AppendText("Min Multi word DMA Transfer Cycle Time = " + g_wMinMultiwordDMATransferCycleTime);
            richTextBox01.AppendText("\r\n");
            ushort g_wRecommendedMultiwordDMATransferCycleTime = info.g_wRecommendedMultiwordDMATransferCycleTime;
            richTextBox01.AppendText("Recommended Multi word DMA Transfer CycleTime = " + g_wRecommendedMultiwordDMATransferCycleTime);
            richTextBox01.AppendText("\r\n");
            ushort g_wMinPIOTransferCycleTimeWithoutIORDY = info.g_wMinPIOTransferCycleTimeWithoutIORDY;
            richTextBox01.AppendText("Min PIO Transfer Cycle Time Without IORDY = " + g_wMinPIOTransferCycleTimeWithoutIORDY);
            richTextBox01.AppendText("\r\n");
            ushort g_wMinPIOTransferCycleTimeWithIORDY = info.g_wMinPIOTransferCycleTimeWithIORDY;
            richTextBox01.AppendText("Min PIO Transfer Cycle Time With IORDY = " + g_wMinPIOTransferCycleTimeWithIORDY);
            richTextBox01.AppendText("\r\n");
            ushort g_wFeatures = info.g_wFeatures;
            richTextBox01.AppendText("Features = " + g_wFeatures);
            richTextBox01.AppendText("\r\n");
            // The second box receives the finished report.
            richTextBox02.Text = richTextBox01.Text;
            checkValrorex(HDDnumber);
        }
    }
}
