/*
 * Finds the serial ports and the physical disks, then lays out the disk slots on the form.
 * RescanHDD asks ValrorexSMART for a disk count and up to ten fixed name arrays. It copies each
 * name into the combo box and into Global.combine_hdd_info, then rebuilds three shared name lists
 * from the combo items. One of those lists, AllHDD_SortList, puts VALROREX units before other
 * disks. That list then decides which Global.DeviceList slots are shown and what label, icon and
 * position each gets. The slot layout reads AllHDD_SortList by index, so the lists must be rebuilt
 * before the layout switch runs, as they are here.
 */
using QuataRen.Properties;
using AJBauer;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_ScanDevice
    {
        /// <summary>
        /// Returns the port names the system reports, sorted with the default string comparer, so
        /// "COM1", "COM10", "COM2" come out in that order rather than by number. The list passed in
        /// is emptied, but the names go only into the new list that is returned. Assigning to the
        /// parameter does not change the caller's reference, so callers must use the return value.
        /// </summary>
        public List<string> GetCOMport(List<string> COMportList)
        {
            COMportList.Clear();
            // GetPortNames returns an array, and ToList copies it into a new list, which is the
            // one sorted and returned.
            COMportList = SerialPort.GetPortNames().ToList();
            COMportList.Sort();

            return COMportList;
        }

        /// <summary>
        /// Rebuilds the combo box items from a fresh disk scan, then refreshes the shared disk
        /// lists and the slot display. The old items are cleared first, so the combo box holds only
        /// this scan's disks. The method changes WinForms controls directly, so it must run on the
        /// thread that owns them.
        /// </summary>
        public void RescanHDD(ComboBox comboBox)
        {
            comboBox.Items.Clear();
            int uiRetVal = 0;
            HDD_Template arrayHDDName2 = new HDD_Template();
            // The call fills the name arrays of arrayHDDName2 and returns the number of disks
            // found. That count bounds the loop below, so zero or a negative value adds no items.
            uiRetVal = ValrorexSMART.GetPhysicalCountS(ref arrayHDDName2);

            Console.WriteLine("");
            Console.WriteLine("# Total Device = " + uiRetVal.ToString());

            // Sub_Log gets the same text as the console, tagged with LogType.S999 and the code
            // "999".
            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "# Total Device = " + uiRetVal.ToString());

            // Each index reads its own fixed field, D0_Name to D9_Name, so at most ten disks are
            // listed. Any index from 10 up falls to the default case and is skipped, although the
            // log above still reports the full count.
            for (int uiIndex = 0; uiIndex < uiRetVal; uiIndex++)
            {
                switch (uiIndex)
                {
                    case 0:
                        // The first three disks are cut to their first 26 characters, so their
                        // name arrays must hold at least 26 characters or Substring throws.
                        string HDDName = new string(arrayHDDName2.D0_Name).Substring(0, 26);
                        comboBox.Items.Add(HDDName);
                        // The scan index is used directly as the combine_hdd_info index, so that
                        // array needs an entry for every disk listed, up to ten.
                        Global.combine_hdd_info[0].g_szHDDName = HDDName;
                        Console.WriteLine("Device [1]: '" + HDDName.Substring(0, 26) + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [1]: '" + HDDName.Substring(0, 26) + "'");
                        break;

                    case 1:
                        string HDDName2 = new string(arrayHDDName2.D1_Name).Substring(0, 26);
                        comboBox.Items.Add(HDDName2);
                        Global.combine_hdd_info[1].g_szHDDName = HDDName2;
                        Console.WriteLine("Device [2]: '" + HDDName2.Substring(0, 26) + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [2]: '" + HDDName2.Substring(0, 26) + "'");
                        break;

                    case 2:
                        string HDDName3 = new string(arrayHDDName2.D2_Name).Substring(0, 26);
                        comboBox.Items.Add(HDDName3);
                        Global.combine_hdd_info[2].g_szHDDName = HDDName3;
                        Console.WriteLine("Device [3]: '" + HDDName3 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [3]: '" + HDDName3 + "'");
                        break;

                    case 3:
                        // From the fourth disk on, the whole array is kept, including any trailing
                        // NUL characters. Those characters stay in the combo item and in
                        // combine_hdd_info, but they are stripped from the lists built below.
                        string HDDName4 = new string(arrayHDDName2.D3_Name);
                        comboBox.Items.Add(HDDName4);
                        Global.combine_hdd_info[3].g_szHDDName = HDDName4;
                        Console.WriteLine("Device [4]: '" + HDDName4 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [4]: '" + HDDName4 + "'");
                        break;

                    case 4:
                        string HDDName5 = new string(arrayHDDName2.D4_Name);
                        comboBox.Items.Add(HDDName5);
                        Global.combine_hdd_info[4].g_szHDDName = HDDName5;
                        Console.WriteLine("Device [5]: '" + HDDName5 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [5]: '" + HDDName5 + "'");
                        break;

                    case 5:
                        string HDDName6 = new string(arrayHDDName2.D5_Name);
                        comboBox.Items.Add(HDDName6);
                        Global.combine_hdd_info[5].g_szHDDName = HDDName6;
                        Console.WriteLine("Device [6]: '" + HDDName6 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [6]: '" + HDDName6 + "'");
                        break;

                    case 6:
                        string HDDName7 = new string(arrayHDDName2.D6_Name);
                        comboBox.Items.Add(HDDName7);
                        Global.combine_hdd_info[6].g_szHDDName = HDDName7;
                        Console.WriteLine("Device [7]: '" + HDDName7 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [7]: '" + HDDName7 + "'");
                        break;

                    case 7:
                        string HDDName8 = new string(arrayHDDName2.D7_Name);
                        comboBox.Items.Add(HDDName8);
                        Global.combine_hdd_info[7].g_szHDDName = HDDName8;
                        Console.WriteLine("Device [8]: '" + HDDName8 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [8]: '" + HDDName8 + "'");
                        break;

                    case 8:
                        string HDDName9 = new string(arrayHDDName2.D8_Name);
                        comboBox.Items.Add(HDDName9);
                        Global.combine_hdd_info[8].g_szHDDName = HDDName9;
                        Console.WriteLine("Device [9]: '" + HDDName9 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [9]: '" + HDDName9 + "'");
                        break;

                    case 9:
                        string HDDName10 = new string(arrayHDDName2.D9_Name);
                        comboBox.Items.Add(HDDName10);
                        Global.combine_hdd_info[9].g_szHDDName = HDDName10;
                        Console.WriteLine("Device [10]: '" + HDDName10 + "'");
                        Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "999", "Device [10]: '" + HDDName10 + "'");
                        break;

                    default:
                        break;
                }
            }

            // Setting SelectedIndex can raise the combo box's selection-change event, so any
            // handler runs before the shared lists below are rebuilt.
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }

            // Both lists start from the combo items with NUL characters removed and outer
            // whitespace trimmed. OriginalHDDsName keeps scan order. Other_HDD is a working copy
            // that loses each VALROREX name in the next loop, so only the other disks remain in
            // it.
            Global.OriginalHDDsName.Clear();
            List<string> Other_HDD = new List<string>();
            foreach (var source in comboBox.Items)
            {
                Other_HDD.Add(source.ToString().Replace("\0", "").Trim());
                Global.OriginalHDDsName.Add(source.ToString().Replace("\0", "").Trim());
            }

            // AllHDD_SortList puts VALROREX units first, in scan order, followed by the other
            // disks. The display below relies on this order, so each slot index matches this list.
            Global.OriginalVALROREXName.Clear();
            Global.AllHDD_SortList.Clear();
            // This second pass over the items sets the order of AllHDD_SortList.
            foreach (var source in comboBox.Items)
            {
                // The name is cleaned the same way as above, so Remove finds the equal entry in
                // Other_HDD.
                string deviceName = source.ToString().Replace("\0", "").Trim();
                // The match is case-sensitive and finds "VALROREX" anywhere in the name, not only
                // at its start.
                if (deviceName.IndexOf("VALROREX") != -1)
                {
                    Global.OriginalVALROREXName.Add(deviceName);
                    Global.AllHDD_SortList.Add(deviceName);
                    // Remove takes out only the first equal entry. Two disks with the same
                    // VALROREX name therefore each remove one copy, and the counts still match.
                    Other_HDD.Remove(deviceName);
                }
            }

            // The remaining disks keep their scan order. For example, a scan of "Disk A",
            // "VALROREX unit", "Disk B" gives AllHDD_SortList "VALROREX unit", "Disk A", "Disk B".
            // AllHDD_SortList always ends with as many entries as comboBox.Items, which the switch
            // below relies on when it indexes the list.
            if (Other_HDD.Count > 0)
            {
                foreach (var source in Other_HDD)
                {
                    Global.AllHDD_SortList.Add(source);
                }
            }

            // Every combine_hdd_info entry gets an empty string in place of a null
            // RAID_System_Status, not only the entries for disks found in this scan.
            for (int i = 0; i < Global.combine_hdd_info.Count(); i++)
            {
                if (Global.combine_hdd_info[i].RAID_System_Status == null)
                {
                    Global.combine_hdd_info[i].RAID_System_Status = "";
                }
            }

            // The log line joins the cleaned names in scan order, separated by " , ".
            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "11", "Scan_Disk : " + string.Join(" , ", Global.OriginalHDDsName.ToArray()));

            // Up to four disks fill that many slots and hide the rest. With five or more disks
            // every slot is shown, so DeviceList must not have more entries than AllHDD_SortList
            // in that case.
            switch (comboBox.Items.Count)
            {
                // With no disks, every slot is hidden. Their labels, images and positions keep
                // whatever values they had before.
                case 0:
                    for (int i = 0; i < Global.DeviceList.Count; i++)
                    {
                        Global.DeviceList[i].HDDimage.Visible = false;
                        Global.DeviceList[i].label.Visible = false;
                    }
                    break;

                // Only slot 0 is shown and the rest are hidden. Slot 0 reads AllHDD_SortList[0],
                // which exists because exactly one disk was listed.
                case 1:
                    for (int i = 0; i < Global.DeviceList.Count; i++)
                    {
                        if (i == 0)
                        {
                            string VALROREX_SN = "";
                            Global.DeviceList[i].HDDimage.Visible = true;
                            Global.DeviceList[i].label.Visible = true;
                            // For a VALROREX unit the label is characters 8 to 15 of the name plus
                            // "00". For example, a name with "AB123456" at those places gives the
                            // label "AB12345600". The name must be at least 16 characters long, or
                            // the indexer throws.
                            if (Global.AllHDD_SortList[i].IndexOf("VALROREX") >= 0)
                            {
                                VALROREX_SN = "";
                                for (int j = 8; j < 16; j++)
                                {
                                    VALROREX_SN += Global.AllHDD_SortList[i][j].ToString();
                                }
                                VALROREX_SN += "00";
                                Global.DeviceList[i].label.Text = VALROREX_SN;
                                Global.DeviceList[i].HDDimage.Image = Resources.VALROREX_Icon_04;
                                // VALROREX slots are moved left of the shared base positions: the
                                // label by 10 and the picture by 15. The slot keeps its current Y
                                // position.
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX - 10, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX - 15, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                            else
                            {
                                // A disk that is not a VALROREX unit gets the fixed label "HDD", a
                                // different icon and the slot's base position back, in case a
                                // VALROREX unit shifted it earlier.
                                Global.DeviceList[i].label.Text = "HDD";
                                Global.DeviceList[i].HDDimage.Image = Resources.HDD_03;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                        }
                        else
                        {
                            Global.DeviceList[i].HDDimage.Visible = false;
                            Global.DeviceList[i].label.Visible = false;
                        }
                    }
                    break;

                // Slots 0 and 1 follow the same label, icon and position rules as the one-disk
                // case, and slots from 2 up are hidden. With one VALROREX unit and one other disk,
                // slot 0 always shows the unit, because AllHDD_SortList puts it first.
                case 2:
                    for (int i = 0; i < Global.DeviceList.Count; i++)
                    {
                        if (i <= 1)
                        {
                            string VALROREX_SN = "";
                            Global.DeviceList[i].HDDimage.Visible = true;
                            Global.DeviceList[i].label.Visible = true;
                            if (Global.AllHDD_SortList[i].IndexOf("VALROREX") >= 0)
                            {
                                VALROREX_SN = "";
                                for (int j = 8; j < 16; j++)
                                {
                                    VALROREX_SN += Global.AllHDD_SortList[i][j].ToString();
                                }
                                VALROREX_SN += "00";
                                Global.DeviceList[i].label.Text = VALROREX_SN;
                                Global.DeviceList[i].HDDimage.Image = Resources.VALROREX_Icon_04;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX - 10, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX - 15, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                            else
                            {
                                Global.DeviceList[i].label.Text = "HDD";
                                Global.DeviceList[i].HDDimage.Image = Resources.HDD_03;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                        }
                        else
                        {
                            Global.DeviceList[i].HDDimage.Visible = false;
                            Global.DeviceList[i].label.Visible = false;
                        }
                    }
                    break;

                // Slots 0 to 2 are filled with the same rules, and slots from 3 up are hidden.
                // Each shown slot reads its own index in AllHDD_SortList, which holds three
                // entries here.
                case 3:
                    for (int i = 0; i < Global.DeviceList.Count; i++)
                    {
                        if (i <= 2)
                        {
                            string VALROREX_SN = "";
                            Global.DeviceList[i].HDDimage.Visible = true;
                            Global.DeviceList[i].label.Visible = true;
                            if (Global.AllHDD_SortList[i].IndexOf("VALROREX") >= 0)
                            {
                                VALROREX_SN = "";
                                for (int j = 8; j < 16; j++)
                                {
                                    VALROREX_SN += Global.AllHDD_SortList[i][j].ToString();
                                }
                                VALROREX_SN += "00";
                                Global.DeviceList[i].label.Text = VALROREX_SN;
                                Global.DeviceList[i].HDDimage.Image = Resources.VALROREX_Icon_04;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX - 10, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX - 15, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                            else
                            {
                                Global.DeviceList[i].label.Text = "HDD";
                                Global.DeviceList[i].HDDimage.Image = Resources.HDD_03;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                        }
                        else
                        {
                            Global.DeviceList[i].HDDimage.Visible = false;
                            Global.DeviceList[i].label.Visible = false;
                        }
                    }
                    break;

                // Slots 0 to 3 are filled with the same rules, and slots from 4 up are hidden.
                case 4:
                    for (int i = 0; i < Global.DeviceList.Count; i++)
                    {
                        if (i <= 3)
                        {
                            string VALROREX_SN = "";
                            Global.DeviceList[i].HDDimage.Visible = true;
                            Global.DeviceList[i].label.Visible = true;
                            if (Global.AllHDD_SortList[i].IndexOf("VALROREX") >= 0)
                            {
                                VALROREX_SN = "";
                                for (int j = 8; j < 16; j++)
                                {
                                    VALROREX_SN += Global.AllHDD_SortList[i][j].ToString();
                                }
                                VALROREX_SN += "00";
                                Global.DeviceList[i].label.Text = VALROREX_SN;
                                Global.DeviceList[i].HDDimage.Image = Resources.VALROREX_Icon_04;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX - 10, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX - 15, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                            else
                            {
                                Global.DeviceList[i].label.Text = "HDD";
                                Global.DeviceList[i].HDDimage.Image = Resources.HDD_03;
                                Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX, Global.DeviceList[i].label.Location.Y);
                                Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX, Global.DeviceList[i].HDDimage.Location.Y);
                            }
                        }
                        else
                        {
                            Global.DeviceList[i].HDDimage.Visible = false;
                            Global.DeviceList[i].label.Visible = false;
                        }
                    }
                    break;

                // Five to ten listed disks reach this branch, since the scan loop never adds more
                // than ten items.
                case 5:
                default:
                    // If AllHDD_SortList has more entries than DeviceList, the extra disks get no
                    // slot.
                    for (int i = 0; i < Global.DeviceList.Count; i++)
                    {
                        string VALROREX_SN = "";
                        Global.DeviceList[i].HDDimage.Visible = true;
                        Global.DeviceList[i].label.Visible = true;
                        // This case has no slot-index guard. Every DeviceList entry is indexed
                        // into AllHDD_SortList, which holds five or more entries here.
                        if (Global.AllHDD_SortList[i].IndexOf("VALROREX") >= 0)
                        {
                            VALROREX_SN = "";
                            for (int j = 8; j < 16; j++)
                            {
                                VALROREX_SN += Global.AllHDD_SortList[i][j].ToString();
                            }
                            VALROREX_SN += "00";
                            Global.DeviceList[i].label.Text = VALROREX_SN;
                            Global.DeviceList[i].HDDimage.Image = Resources.VALROREX_Icon_04;
                            Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX - 10, Global.DeviceList[i].label.Location.Y);
                            Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX - 15, Global.DeviceList[i].HDDimage.Location.Y);
                        }
                        else
                        {
                            Global.DeviceList[i].label.Text = "HDD";
                            Global.DeviceList[i].HDDimage.Image = Resources.HDD_03;
                            Global.DeviceList[i].label.Location = new System.Drawing.Point(Global.LabelX, Global.DeviceList[i].label.Location.Y);
                            Global.DeviceList[i].HDDimage.Location = new System.Drawing.Point(Global.PictureboX, Global.DeviceList[i].HDDimage.Location.Y);
                        }
                    }
                    break;
            }
        }
    }
}
