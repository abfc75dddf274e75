/*
 * Reads SMART attribute and threshold tables from drives through the ValrorexSMART native calls,
 * lists them in a WinForms ListView and records health values for attributes 05, C5 and C6.
 * GetAllSMART walks every drive in Global.OriginalHDDsName and calls GetSMART on each. GetSMART
 * opens the drive, enables SMART and fills the shared arrays Global.sSMARTAttributes and
 * Global.sSMARTThreshold. It fills them with the generic read calls, or with four paged reads per
 * table through Valrorex_5S_get_smart when the model name holds "VALROREX 5000" or "VALROREX
 * M500". DisplaySMART_info decodes only those shared arrays, so it must follow a GetSMART that
 * filled them. It writes into Global.HealthSMARTlist, Global.CatchList and a label in
 * Global.DataLabelList, and ChangeID then swaps the ID column for attribute names.
 */
using AJBauer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace QuataRen
{
    /// <summary>
    /// Holds no fields of its own; every result passes through the Global arrays and lists, so two
    /// overlapping calls would overwrite each other's data.
    /// </summary>
    public class Sub_SMARTdata
    {
        /// <summary>
        /// Every drive is read, but only one drive is shown and recorded: the first-matched drive
        /// whose name contains "VALROREX" after position 0, or the last drive if none matched. Any
        /// later VALROREX drive is shown as well. Each display clears the ListView, so the last
        /// drive shown is the one left on screen.
        /// </summary>
        public void GetAllSMART(ListView ListView_SMART)
        {
            // Cleared first so the health list only holds entries from this scan; entries are
            // added only by drives that are displayed, as GetSMART records only when it displays.
            Global.HealthSMARTlist.Clear();
            // Set to 1 once a VALROREX drive is found, which keeps the last drive from also being
            // displayed.
            int valrorexFound = 0;
            for (int i_HDD = 0; i_HDD < Global.OriginalHDDsName.Count; i_HDD++)
            {
                // IndexOf > 0 needs "VALROREX" after the first character. A name that starts with
                // it takes the other branches.
                if (Global.OriginalHDDsName[i_HDD].IndexOf("VALROREX") > 0)
                {
                    // Passing 0 as the mode makes GetSMART use mode 1, or mode 2 for an M500
                    // model.
                    GetSMART(i_HDD, 0, ListView_SMART, true, true);
                    valrorexFound = 1;
                }
                else if(i_HDD == (Global.OriginalHDDsName.Count - 1) && valrorexFound == 0)
                {
                    GetSMART(i_HDD, 0, ListView_SMART, true, true);
                }
                else
                {
                    GetSMART(i_HDD, 0, ListView_SMART, true, false);
                }

                // Once the first drive is done, this flag stops GetSMART from writing its process
                // log entry again, so one scan writes one entry.
                Global.LogSMART = true;
            }

            // Reset so a later direct call to GetSMART writes its log entry again.
            Global.LogSMART = false;
        }

        // =========================================================================
        // VALROREX 5S상 HDD SMART 정보 확인.
        // =========================================================================
        private byte[] Valrorex_5S_get_smart(int i_Device)
        {
            //IDentify
            char v_Drive = Convert.ToChar(i_Device);

            // Handle filled by OpenDeviceHANDLEp, closed once the IDENTIFY call returns.
            IntPtr g_hDrive = new IntPtr();
	        g_hDrive = IntPtr.Zero;

	        // Valrorex_5S_get_smart opens its own handle on each call, apart from the handle
	        // GetSMART holds, and does not check the result of this open.
	        ValrorexSMART.OpenDeviceHANDLEp(v_Drive, ref g_hDrive); // win-7

            byte[] Test1 = new byte[1024];
            // Marshal.SizeOf of a byte is 1, so this is a 1024-byte unmanaged buffer, freed as
            // soon as the IDENTIFY call returns.
            IntPtr sAttr = Marshal.AllocHGlobal(Test1.Length * Marshal.SizeOf(Test1[0]));

	        VALROREX_5S_set_data_info lpOutBuffer = new VALROREX_5S_set_data_info();
            Garrarix_Template lpInBuffer = new Garrarix_Template();

            // The native call fills lpOutBuffer.g_data, the only part of the reply this method
            // uses.
            ValrorexSMART.Valrorex_5S_set_data_IDENTIFY(g_hDrive, sAttr, ref lpInBuffer, ref lpOutBuffer);
            Marshal.FreeHGlobal(sAttr);
            ValrorexSMART.CloseDeviceHANDLE(g_hDrive);

           // Only the first 128 bytes are copied, which matches one page of the paged reads in
           // GetSMART; g_data must hold at least 128 bytes.
           byte[] bData = new byte[128];
            for (int i = 0; i < 128; i++)
            {
                bData[i] = lpOutBuffer.g_data[i];
            }

            return bData;
        }

        /// <summary>
        /// i_Device/HDD : drive
        /// i_HDD        : Es 1, Non Es 2(for M500A) 
        /// ListView_SMART_Basic : List View of SMART Basic
        /// Recording    : Record Information or Not
        /// i_show       : "false" in display process and only save the SMART info for safety logs
        /// 
        /// {미사용, sattr[0] and sattr[1] is not in use.}
        /// saAttr[0]    : total ATTRIBUTE count
        /// saAttr[1]    : current ATTRIBUTE count
        /// saAttr[2]    : data start address : drive_attr_blocks[]  (2+12*i)+offset  => SMART value, offset (1: for ID, 3~4: for RAW )
        /// saTHR[0]     : total Threshold count
        /// saTHR[1]     : current Threshold count
        /// saTHR[2]     : Threshold start address : drive_thres_block[]  (2+11*i)+offset  => SMART threshold, offset (1: for ID, 2: for SMART Threshold )
        /// </summary>
        public void GetSMART(int i_Device, int i_HDD, ListView ListView_SMART, Boolean Recording, Boolean i_show = true)
        {
            // Writes the log entry on a direct call and on the first drive of GetAllSMART; later
            // drives in that loop skip it.
            if(!Global.LogSMART)
                Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "20", "SMART_Process");

            int p_Device = i_Device;
            // Same index-to-char conversion as in Valrorex_5S_get_smart, so both open the same
            // drive.
            char v_Drive = Convert.ToChar(p_Device);
            IntPtr g_hDrive = new IntPtr();
            g_hDrive = IntPtr.Zero;

            // A result of 0 means the open failed; the method returns before allocating anything,
            // so nothing needs freeing.
            int ret_open = ValrorexSMART.OpenDeviceHANDLEp(v_Drive, ref g_hDrive); // win-7

            if (ret_open == 0)
                return;

            // Used only by the generic read path below, but freed on every exit after this point.
            IntPtr send_buff_SMART = Marshal.AllocHGlobal(1024);

            // If SMART cannot be enabled, the handle and buffer are released and the previous
            // contents of the global arrays stay as they were.
            if (ValrorexSMART.EnableSMART(g_hDrive, p_Device, true) == false)
            {
                ValrorexSMART.CloseDeviceHANDLE(g_hDrive);
                Marshal.FreeHGlobal(send_buff_SMART);
                return;
            }

            // Any mode other than 2 becomes 1, so GetAllSMART's 0 is read as 1.
            if (i_HDD != 2) // VALROREX 5000
                i_HDD = 1;

            // The model string is looked up by the same device index, so Global.combine_hdd_info
            // must have an entry for every index passed in.
            if (Global.combine_hdd_info[p_Device].g_szModel.IndexOf("VALROREX 5000") >= 0 || Global.combine_hdd_info[p_Device].g_szModel.IndexOf("VALROREX M500") >= 0)
            {
                byte[] bAttr1 = new byte[512];
                byte[] bData = new byte[128];

                byte[] bThr1 = new byte[512];
                byte[] bThr = new byte[128];

                int Delay;

                // For M500 the mode is flipped, 1 to 2 and 2 to 1; from GetAllSMART, 0 becomes 1
                // and then 2.
                if (Global.combine_hdd_info[p_Device].g_szModel.IndexOf("VALROREX M500") >= 0)
                {
                    if (i_HDD == 1)
                    {
                        i_HDD = 2;
                    }
                    else
                    {
                        i_HDD = 1; //접속 방식만 Es와 반대로함.
                    }

                    // The 600 ms wait applies only for a rebuild value strictly between 0 and 100,
                    // e.g. 42; a value of 0 or 100 gives 375 ms.
                    if (Global.combine_hdd_info[p_Device].i_RAID_Rebuild > 0 && Global.combine_hdd_info[p_Device].i_RAID_Rebuild < 100)
                    {
                        Delay = 600;
                    }
                    else
                    {
                        Delay = 375;
                    }
                }
                else
                {
                    // Models matching only "VALROREX 5000" wait 100 ms between commands.
                    Delay = 100;
                }

                // -------------------------
                // SMART 정보 읽기
                //--------------------------
                if (ret_open == 0) 
                    return;

                // Each paged table read is a set command, a wait, then reads; the wait is skipped
                // only for delays of 50 ms or less, which none of the three chosen values is.
                ValrorexSMART.Valrorex_5S_smart_set_read_data(g_hDrive, i_HDD);
                try { if (Delay > 50) System.Threading.Thread.Sleep(Delay); }
                catch { }
                // The data from this first IDENTIFY after the set command is not kept; only the
                // four numbered reads below supply bytes.
                Valrorex_5S_get_smart(i_Device);

                // Pages 1 to 4 each give 128 bytes placed at 128*(i-1), so page 1 fills bytes 0 to
                // 127 and page 4 fills 384 to 511, building the 512-byte table.
                for (int i = 1; i <= 4; i++)
                {
                    // Each page is requested and then fetched through a separate IDENTIFY with its
                    // own handle, with a wait in between.
                    ValrorexSMART.Valrorex_5S_smart_get_read_data(g_hDrive, i_HDD, i);
                    try { if (Delay > 50) System.Threading.Thread.Sleep(Delay); }
                    catch { }
                    bData = Valrorex_5S_get_smart(i_Device);

                    for (int j = 0; j < 128; j++)
                    {
                        bAttr1[j + 128 * (i - 1)] = bData[j];
                    }
                }
                //--------

                IntPtr send_buff = Marshal.AllocHGlobal(1024);
                // The 512 bytes go into unmanaged memory and are copied back out into the global
                // array; send_buff is 1024 bytes and is reused for the thresholds.
                Marshal.Copy(bAttr1, 0, send_buff, 512);

                // target refers to the global array itself, so the copy writes straight into
                // Global.sSMARTAttributes, which must be at least 512 bytes long.
                byte[] target = Global.sSMARTAttributes;
                Marshal.Copy(send_buff, target, 0, 512);     // drive_attr_blocks

                // -------------------------
                // Threshold 정보 읽기
                //--------------------------
                ValrorexSMART.Valrorex_5S_smart_set_thresholds(g_hDrive, i_HDD);
                try { if (Delay > 50) System.Threading.Thread.Sleep(Delay); }
                catch { }
                // As with the attributes, this first read after the set command is not kept.
                Valrorex_5S_get_smart(i_Device);
                for (int i = 1; i <= 4; i++)
                {
                    ValrorexSMART.Valrorex_5S_smart_get_thresholds(g_hDrive, i_HDD, i);
                    try { if (Delay > 50) System.Threading.Thread.Sleep(Delay); }
                    catch { }
                    bData = Valrorex_5S_get_smart(i_Device);

                    for (int j = 0; j < 128; j++)
                    {
                        bThr1[j + 128 * (i - 1)] = bData[j];
                    }
                }

                // Overwrites the attribute bytes left in send_buff; they were already copied out
                // above, so the order of these copies matters.
                Marshal.Copy(bThr1, 0, send_buff, 512);

                target = Global.sSMARTThreshold;
                // Global.sSMARTThreshold must also be at least 512 bytes.
                Marshal.Copy(send_buff, target, 0, 512);     // drive_thres_block

                Marshal.FreeHGlobal(send_buff);
            }
            else
            {
                // -------------------------
                // SMART 정보 읽기
                //--------------------------
                Boolean ret_A = ValrorexSMART.ReadSMARTAttributes(g_hDrive, p_Device, send_buff_SMART);
                // Copied only on success, so a failed read leaves the previous drive's bytes in
                // the global array.
                if (ret_A == true)
                {
                    byte[] target = Global.sSMARTAttributes;
                    Marshal.Copy(send_buff_SMART, target, 0, 512);
                }

                // -------------------------
                // Threshold 정보 읽기
                //--------------------------
                Boolean ret_T = ValrorexSMART.ReadSMARTThreshold(g_hDrive, p_Device, send_buff_SMART);
                if (ret_T == true)
                {
                    byte[] target = Global.sSMARTThreshold;
                    Marshal.Copy(send_buff_SMART, target, 0, 512);
                }

                // If either read failed the drive is not displayed, even though a successful
                // attribute read has already replaced Global.sSMARTAttributes.
                if (ret_A == false || ret_T == false)
                {
                    ValrorexSMART.CloseDeviceHANDLE(g_hDrive);
                    Marshal.FreeHGlobal(send_buff_SMART);
                    return;
                }
            }

            // Freed before display because DisplaySMART_info reads only the global arrays.
            Marshal.FreeHGlobal(send_buff_SMART);
            ValrorexSMART.CloseDeviceHANDLE(g_hDrive);
            // With i_show false the data is left in the global arrays but is neither displayed nor
            // recorded.
            if (i_show == true)
                DisplaySMART_info(ListView_SMART, Recording, p_Device);
        }

        /// <summary>
        /// Show SMART Info / if false, do not show
        /// </summary>
        private void DisplaySMART_info(ListView ShowData, Boolean Recording, int Sequence)
        {
            // Each health list gets the ID string as element 0 and that attribute's first raw byte
            // as element 1.
            List<string> Health_Zero5 = new List<string>();
            List<string> Health_C5 = new List<string>();
            List<string> Health_C6 = new List<string>();
            DRIVEATTRIBUTE stest;
            // Records are read at 2 plus j times the struct size, so the struct sizes set the
            // stride through the 512-byte tables.
            int tsize = Marshal.SizeOf(typeof(DRIVEATTRIBUTE));
            byte[] data1 = new byte[tsize];
            // One unmanaged buffer per struct type is reused for every entry and freed at the end
            // of the method.
            IntPtr pAddr = Marshal.AllocHGlobal(tsize);

            ATTRTHRESHOLD stest_t;
            int tsize_t = Marshal.SizeOf(typeof(ATTRTHRESHOLD));
            byte[] data_t = new byte[tsize_t];
            IntPtr pAddr_t = Marshal.AllocHGlobal(tsize_t);

            byte[] block = new byte[1];
            // Clearing here means each displayed drive replaces the one shown before.
            ShowData.Items.Clear();

            // At most 30 entries are read; the loop stops early at the first entry with ID 0.
            for (int j = 0; j < 30; j++)          //기본 30개 : 512바이트 / 360(372)바이트 정보
            {
                Marshal.Copy(Global.sSMARTAttributes, 2 + j * tsize, pAddr, tsize);
                stest = (DRIVEATTRIBUTE)Marshal.PtrToStructure(pAddr, typeof(DRIVEATTRIBUTE));

                // Threshold entry j is paired with attribute entry j by position in the table, not
                // by matching their IDs.
                Marshal.Copy(Global.sSMARTThreshold, 2 + j * tsize_t, pAddr_t, tsize_t);
                stest_t = (ATTRTHRESHOLD)Marshal.PtrToStructure(pAddr_t, typeof(ATTRTHRESHOLD));


                ListViewItem item = new ListViewItem();
                item.SubItems.Clear();

                // An ID of 0 marks the end of the table, so no row is added for it and nothing
                // after it is read.
                if (stest.bAttrID == 0)
                    break;

                //ATTRIBUTE
                block[0] = stest.bAttrID;
                // BitConverter gives two uppercase hex digits, e.g. ID 197 becomes "C5", which is
                // the key ChangeID matches on.
                string fString = BitConverter.ToString(block);
                item.Text = fString;

                // Column 1 starts as the hex ID and ChangeID replaces it with a name.
                item.SubItems.Add(fString);

                if (fString == "05")
                    Health_Zero5.Add(fString);
                else if (fString == "C5")
                    Health_C5.Add(fString);
                else if (fString == "C6")
                    Health_C6.Add(fString);

                block[0] = stest.bAttrValue;
                fString = BitConverter.ToString(block);
                // Turns the byte back into decimal text, e.g. 0x64 gives "64" and then "100".
                string temp = Convert.ToInt32(fString, 16).ToString();
                item.SubItems.Add(temp);

                block[0] = stest_t.bWarrantyThreshold;
                fString = BitConverter.ToString(block);
                temp = Convert.ToInt32(fString, 16).ToString();
                item.SubItems.Add(temp);

                // Only the first raw byte is shown and recorded, so higher raw bytes are ignored.
                block[0] = stest.bRawValue[0];
                fString = BitConverter.ToString(block);
                temp = Convert.ToInt32(fString, 16).ToString();
                item.SubItems.Add(temp);

                // Only a list holding just its ID takes the raw value, which happens on the same
                // pass that added the ID. If an ID shows up twice, element 1 keeps the first raw
                // value.
                if (Health_Zero5.Count > 0 && Health_Zero5.Count == 1)
                    Health_Zero5.Add(temp);
                else if (Health_C5.Count > 0 && Health_C5.Count == 1)
                    Health_C5.Add(temp);
                else if (Health_C6.Count > 0 && Health_C6.Count == 1)
                    Health_C6.Add(temp);

                // For ID 09 the first raw byte is written to the working-time label, e.g. 37 shows
                // as "37  (hr)".
                if (item.Text == "09")
                {
                    foreach (Label label in Global.DataLabelList)
                    {
                        if (label.Name == "Label_WorkingTime")
                            label.Text = temp + "  (hr)";
                    }
                }

                // IDs 5, 197 and 198 are judged on the raw byte: raw 3 against threshold 0 is NG,
                // and a raw value equal to the threshold is OK.
                if (stest.bAttrID == 5 || stest.bAttrID == 197 || stest.bAttrID == 198)//ID
                {
                    if (stest.bRawValue[0] > stest_t.bWarrantyThreshold)//RAW
                        fString = "NG";
                    else
                        fString = "OK";
                }
                else if ((stest.wStatusFlags & 0x0001) == 1)//T-FLAG
                    fString = "";
                else
                    fString = "OK";


                // Each row has six columns: ID, name, value, threshold, raw byte and status.
                item.SubItems.Add(fString);

                ShowData.Items.Add(item);

                // Runs after every added row and relabels all rows so far; it matches on the hex
                // text, which it never changes, so rows get the same name on each pass.
                ChangeID(ShowData);
            }

            // Recording keeps at most one entry per displayed drive.
            if (Recording)
            {
                if (Health_Zero5.Count > 0 || Health_C5.Count > 0 || Health_C6.Count > 0)
                {
                    // An entry is made only if at least one of 05, C5 or C6 was found.
                    Global.HealthSMARTlist.Add(new HealthSetting());
                    int entry = Global.HealthSMARTlist.Count - 1;
                    // Values go into the entry just added, so a drive without any of the three
                    // leaves an earlier drive's entry alone.
                    Global.HealthSMARTlist[entry].ReadSequence = Sequence;

                    // A missing attribute is stored as 999999. For example, with C5 found at raw 0
                    // and no 05, Zero5 becomes 999999 and C5 becomes 0.
                    if (Health_Zero5.Count > 0)
                        Global.HealthSMARTlist[entry].Zero5 = Convert.ToInt32(Health_Zero5[1]);
                    else if (Health_Zero5.Count == 0)
                        Global.HealthSMARTlist[entry].Zero5 = 999999;

                    if (Health_C5.Count > 0)
                        Global.HealthSMARTlist[entry].C5 = Convert.ToInt32(Health_C5[1]);
                    else if (Health_C5.Count == 0)
                        Global.HealthSMARTlist[entry].C5 = 999999;

                    if (Health_C6.Count > 0)
                        Global.HealthSMARTlist[entry].C6 = Convert.ToInt32(Health_C6[1]);
                    else if (Health_C6.Count == 0)
                        Global.HealthSMARTlist[entry].C6 = 999999;
                }
                else
                {
                    // Reached when this drive has none of the three.
                    Global.CatchList.Add(" - Did not detect SMART\r\n");
                }
            }

            // Both unmanaged buffers are freed on every path, since the loop only leaves through
            // break or by running out.
            Marshal.FreeHGlobal(pAddr);
            Marshal.FreeHGlobal(pAddr_t);
        }

        /// <summary>
        /// Replaces column 1 of each row with an attribute name looked up from the hex ID in the
        /// row's text.
        /// </summary>
        private void ChangeID(ListView ShowData)
        {
            //Conversion of I.D
            for (int k = 0; k < ShowData.Items.Count; k++)
            {
                if (ShowData.Items[k].Text == "01")
                    ShowData.Items[k].SubItems[1].Text = "Read Error Rate";
                else if (ShowData.Items[k].Text == "02")
                    ShowData.Items[k].SubItems[1].Text = "Throughput Performance";
                else if (ShowData.Items[k].Text == "03")
                    ShowData.Items[k].SubItems[1].Text = "Spin-Up Time";
                else if (ShowData.Items[k].Text == "04")
                    ShowData.Items[k].SubItems[1].Text = "Start/Stop Count";
                else if (ShowData.Items[k].Text == "05")
                    ShowData.Items[k].SubItems[1].Text = "Reallocated Sectors Count";
                else if (ShowData.Items[k].Text == "06")
                    ShowData.Items[k].SubItems[1].Text = "Read Channel Margin";
                else if (ShowData.Items[k].Text == "07")
                    ShowData.Items[k].SubItems[1].Text = "Seek Error Rate";
                else if (ShowData.Items[k].Text == "08")
                    ShowData.Items[k].SubItems[1].Text = "Seek Time Performance";
                else if (ShowData.Items[k].Text == "09")
                    ShowData.Items[k].SubItems[1].Text = "Power-On Hours";
                else if (ShowData.Items[k].Text == "0A")
                    ShowData.Items[k].SubItems[1].Text = "Spin Retry Count";
                else if (ShowData.Items[k].Text == "0B")
                    ShowData.Items[k].SubItems[1].Text = "Recalibration Retries";
                else if (ShowData.Items[k].Text == "0C")
                    ShowData.Items[k].SubItems[1].Text = "Power Cycle Count";
                else if (ShowData.Items[k].Text == "0D")
                    ShowData.Items[k].SubItems[1].Text = "Soft Read Error Rate stab";
                else if (ShowData.Items[k].Text == "B8")
                    ShowData.Items[k].SubItems[1].Text = "End-to-End Error";
                else if (ShowData.Items[k].Text == "BB")
                    ShowData.Items[k].SubItems[1].Text = "Reported Uncorrectable Errors";
                else if (ShowData.Items[k].Text == "BC")
                    ShowData.Items[k].SubItems[1].Text = "Command Timeout";
                else if (ShowData.Items[k].Text == "BD")
                    ShowData.Items[k].SubItems[1].Text = "High Fly Writes";
                else if (ShowData.Items[k].Text == "BE")
                    ShowData.Items[k].SubItems[1].Text = "Airflow Temperature";
                else if (ShowData.Items[k].Text == "BF")
                    ShowData.Items[k].SubItems[1].Text = "G-Sense Error Rate";
                else if (ShowData.Items[k].Text == "C0")
                    ShowData.Items[k].SubItems[1].Text = "Power-off Retract Count";
                else if (ShowData.Items[k].Text == "C1")
                    ShowData.Items[k].SubItems[1].Text = "Load/Unload Cycle Count";
                else if (ShowData.Items[k].Text == "C2")
                    ShowData.Items[k].SubItems[1].Text = "Temperature";
                else if (ShowData.Items[k].Text == "C3")
                    ShowData.Items[k].SubItems[1].Text = "Hardware ECC recovered";
                else if (ShowData.Items[k].Text == "C4")
                    ShowData.Items[k].SubItems[1].Text = "Reallocation Event Count";
                else if (ShowData.Items[k].Text == "C5")
                    ShowData.Items[k].SubItems[1].Text = "Current Pending Sector Count";
                else if (ShowData.Items[k].Text == "C6")
                    ShowData.Items[k].SubItems[1].Text = "Uncorrectable Sector Count";
                else if (ShowData.Items[k].Text == "C7")
                    ShowData.Items[k].SubItems[1].Text = "UltraDMA CRC Error Count";
                else if (ShowData.Items[k].Text == "C8")
                    ShowData.Items[k].SubItems[1].Text = "Write Error Rate";
                else if (ShowData.Items[k].Text == "C9")
                    ShowData.Items[k].SubItems[1].Text = "Soft Read Error Rate";
                else if (ShowData.Items[k].Text == "CA")
                    ShowData.Items[k].SubItems[1].Text = "Data Address Mark Error";
                else if (ShowData.Items[k].Text == "CB")
                    ShowData.Items[k].SubItems[1].Text = "Run Out Cancel";
                else if (ShowData.Items[k].Text == "CC")
                    ShowData.Items[k].SubItems[1].Text = "Soft ECC Correction";
                else if (ShowData.Items[k].Text == "CD")
                    ShowData.Items[k].SubItems[1].Text = "Thermal Asperity Rate";
                else if (ShowData.Items[k].Text == "CE")
                    ShowData.Items[k].SubItems[1].Text = "Flying Height";
                else if (ShowData.Items[k].Text == "CF")
                    ShowData.Items[k].SubItems[1].Text = "Spin High Current";
                else if (ShowData.Items[k].Text == "D0")
                    ShowData.Items[k].SubItems[1].Text = "Spin Buzz";
                else if (ShowData.Items[k].Text == "D1")
                    ShowData.Items[k].SubItems[1].Text = "Offline Seek Performance";
                else if (ShowData.Items[k].Text == "D3")
                    ShowData.Items[k].SubItems[1].Text = "Vibration During Write";
                else if (ShowData.Items[k].Text == "D4")
                    ShowData.Items[k].SubItems[1].Text = "Shock During Write";
                else if (ShowData.Items[k].Text == "DC")
                    ShowData.Items[k].SubItems[1].Text = "Disk Shift";
                else if (ShowData.Items[k].Text == "DD")
                    ShowData.Items[k].SubItems[1].Text = "G-Sense Error Rate";
                else if (ShowData.Items[k].Text == "DE")
                    ShowData.Items[k].SubItems[1].Text = "Loaded Hours";
                else if (ShowData.Items[k].Text == "DF")
                    ShowData.Items[k].SubItems[1].Text = "Load/Unload Retry Count";
                else if (ShowData.Items[k].Text == "E0")
                    ShowData.Items[k].SubItems[1].Text = "Load Friction";
                else if (ShowData.Items[k].Text == "E1")
                    ShowData.Items[k].SubItems[1].Text = "Load/Unload Cycle Count";
                else if (ShowData.Items[k].Text == "E2")
                    ShowData.Items[k].SubItems[1].Text = "Load 'In'-time";
                else if (ShowData.Items[k].Text == "E3")
                    ShowData.Items[k].SubItems[1].Text = "Torque Amplification Count";
                else if (ShowData.Items[k].Text == "E4")
                    ShowData.Items[k].SubItems[1].Text = "Power-Off Retract Cycle";
                else if (ShowData.Items[k].Text == "E6")
                    ShowData.Items[k].SubItems[1].Text = "GMR Head Amplitude";
                else if (ShowData.Items[k].Text == "E7")
                    ShowData.Items[k].SubItems[1].Text = "Temperature";
                else if (ShowData.Items[k].Text == "F0")
                    ShowData.Items[k].SubItems[1].Text = "Head Flying Hours";
                else if (ShowData.Items[k].Text == "FA")
                    ShowData.Items[k].SubItems[1].Text = "Read Error Retry Rate";
                else if (ShowData.Items[k].Text == "FE")
                    ShowData.Items[k].SubItems[1].Text = "Free Fall Protection";
                else if (ShowData.Items[k].Text == "F1")
                    ShowData.Items[k].SubItems[1].Text = "Total SSD Writes";
                else if (ShowData.Items[k].Text == "F2")
                    ShowData.Items[k].SubItems[1].Text = "Total SSD Reads";
                else
                {
                    // Unlisted IDs also have their status column cleared, so their OK, NG or blank
                    // result is not shown.
                    ShowData.Items[k].SubItems[1].Text = "(Specific Vendor)";
                    ShowData.Items[k].SubItems[5].Text = "";
                }
            }

        }


    }
}
