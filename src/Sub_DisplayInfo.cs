/*
 * Shows one drive on the dashboard and detail controls. The drive is chosen by its index WhichHDD
 * into Global.combine_hdd_info and the lists read with it. DashBoardDisplay sets the temperature
 * gauge's colored bands from the drive's alarm recipe and moves the needle to its reported
 * temperature. DisplayHDDInfo sets the buzzer radio buttons, rebuilds Global.TmpHDDinfoList as
 * name/value rows, and writes model, RAID status, rebuild direction, transfer mode and port into
 * labels and text boxes. A VALROREX substring in the drive's name or model decides which RAID
 * fields appear. The controls come through Global lists such as BuzzerList and TextBoxInfoList.
 */
using AJBauer;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_DisplayInfo
    {
        // 把東西顯示在Picturebox
        public void DashBoardDisplay(int WhichHDD)
        {
            // Only VALROREX units report a temperature; other drives get a gray gauge at zero.
            if (Global.OriginalHDDsName[WhichHDD].IndexOf("VALROREX") >= 0)
            {
                // Only gauges named aGauge_Temperature in Global.DashBoardList are changed; other
                // dashboard gauges are untouched.
                foreach (AGauge aGauge in Global.DashBoardList)
                {
                    if (aGauge.Name == "aGauge_Temperature")
                    {
                        // Every entry whose ReadSequence equals WhichHDD is applied in turn, so if
                        // there are several, the last one decides the gauge.
                        for (int Count = 0; Count < Global.SATValrorexInfoList.Count; Count++)
                        {
                            // Count indexes both SATValrorexInfoList and AlarmRecipeList, so the
                            // recipes must be in the same order as the RAID entries.
                            if (Global.SATValrorexInfoList[Count].ReadSequence == WhichHDD)
                            {
                                string TmpStr = Global.combine_hdd_info[Global.SATValrorexInfoList[Count].ReadSequence].RAID_CurrentTemp;
                                Console.WriteLine("TempFrom = '" + TmpStr + "'");

                                // A null or empty temperature only writes a console message and
                                // leaves the gauge's ranges and needle as they were.
                                if (String.IsNullOrEmpty(TmpStr))
                                {
                                    Console.WriteLine("string Is Null Or Empty!");
                                    if (TmpStr == null)
                                    {
                                        Console.WriteLine("String Is Null");
                                    }
                                    else
                                    {
                                        Console.WriteLine("String Is Empty");
                                    }
                                }
                                else
                                {
                                    // A "[R]" or "[S]" marker is removed before parsing. Only one
                                    // of the two is looked for, "[R]" first, and Replace drops
                                    // every copy of it.
                                    if (TmpStr.IndexOf("[R]") >= 0)
                                    {
                                        TmpStr = TmpStr.Replace("[R]", "");
                                    }
                                    else if (TmpStr.IndexOf("[S]") >= 0)
                                    {
                                        TmpStr = TmpStr.Replace("[S]", "");
                                    }


                                    try
                                    {
                                        // Five bands run from 0 to 100: red below MinTemp − 10,
                                        // dark khaki up to MinTemp, aquamarine from MinTemp to
                                        // MaxTemp, dark khaki up to MaxTemp + 10, and red above
                                        // that. With MinTemp 20 and MaxTemp 50 the bands are 0–10,
                                        // 10–20, 20–50, 50–60 and 60–100.
                                        aGauge.RangesColor = new Color[5] { Color.Red, Color.DarkKhaki, Color.MediumAquamarine, Color.DarkKhaki, Color.Red };
                                        aGauge.RangeEndValue = Global.AlarmRecipeList[Count].MaxTemp;
                                        aGauge.RangeStartValue = Global.AlarmRecipeList[Count].MinTemp;
                                        aGauge.RangesEndValue = new float[5] { Global.AlarmRecipeList[Count].MinTemp - 10, Global.AlarmRecipeList[Count].MinTemp, Global.AlarmRecipeList[Count].MaxTemp, Global.AlarmRecipeList[Count].MaxTemp + 10, 100 };
                                        aGauge.RangesStartValue = new float[5] { 0, Global.AlarmRecipeList[Count].MinTemp - 10, Global.AlarmRecipeList[Count].MinTemp, Global.AlarmRecipeList[Count].MaxTemp, Global.AlarmRecipeList[Count].MaxTemp + 10 };
                                        // Convert.ToInt32 throws FormatException on text such as
                                        // "45.5", which leads to the catch block and its flat
                                        // ranges.
                                        aGauge.Value = Convert.ToInt32(TmpStr);

                                        // The start and end values are set again, start first this
                                        // time, when the gauge does not keep MaxTemp as its end
                                        // value.
                                        if (aGauge.RangeEndValue != Global.AlarmRecipeList[Count].MaxTemp)
                                        {
                                            aGauge.RangeStartValue = Global.AlarmRecipeList[Count].MinTemp;
                                            aGauge.RangeEndValue = Global.AlarmRecipeList[Count].MaxTemp;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // The catch replaces the bands with one 0–100 band in the
                                        // third slot. It also catches a missing recipe at Count:
                                        // with a temperature text of "45" and no recipe, the
                                        // needle still goes to 45 on the flat band.
                                        aGauge.RangesEndValue = new float[5] { 0, 0, 100, 0, 0 };
                                        aGauge.RangesStartValue = new float[5] { 0, 0, 0, 0, 0 };
                                        // A temperature text that is not a plain integer puts the
                                        // needle at 0.
                                        int temperature;
                                        aGauge.Value = int.TryParse(TmpStr, out temperature) ? temperature : 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The gray setup is applied on every call for such drives, whatever temperature
                // text they carry.
                foreach (AGauge aGauge in Global.DashBoardList)
                {
                    if (aGauge.Name == "aGauge_Temperature")
                    {
                        // Non-VALROREX drives get all-gray bands of 20 degrees each from 0 to 100,
                        // and the needle is set to 0.
                        aGauge.RangesColor = new Color[5] { Color.Gray, Color.Gray, Color.Gray, Color.Gray, Color.Gray };
                        aGauge.RangeEndValue = 0;
                        aGauge.RangeStartValue = 100;
                        aGauge.RangesEndValue = new float[5] { 20, 40, 60, 80, 100 };
                        aGauge.RangesStartValue = new float[5] { 00, 20, 40, 60, 80 };
                        aGauge.Value = 0;
                    }
                }
            }
        }

        // 顯示HDD列表中 1.model 2.disktype 3.capacity 4.LBA 5.SerialNumber
        public void DisplayHDDInfo(GroupBox BuzzerBox, Control Where, int WhichHDD, int Transfer, MyProgressBar myProgressBar)
        {
            // The buzzer box ends enabled only if some VALROREX entry has a ReadSequence equal to
            // WhichHDD. Entries before the match disable it, the match re-enables it, and the loop
            // stops. With an empty list the box keeps its previous state.
            for (int i = 0; i < Global.SATValrorexInfoList.Count; i++)
            {
                if (WhichHDD == Global.SATValrorexInfoList[i].ReadSequence)
                {
                    BuzzerBox.Enabled = true;

                    // The matching entry's own BuzzerSwitch, not the global setting that
                    // ControlDefault uses, decides which radio button is checked.
                    if (Global.SATValrorexInfoList[i].BuzzerSwitch == true)
                    {
                        foreach (RadioButton item in Global.BuzzerList)
                        {
                            if (item.Name == "RadioButton_BuzzerOn")
                            {
                                item.Checked = true;
                            }
                        }
                        // break ends the search at the first matching entry, so later entries for
                        // the same index are not read.
                        break;
                    }
                    else
                    {
                        foreach (RadioButton item in Global.BuzzerList)
                        {
                            if (item.Name == "RadioButton_BuzzerOff")
                            {
                                item.Checked = true;
                            }
                        }
                        break;
                    }
                }
                else
                {
                    BuzzerBox.Enabled = false;
                }
            }

            // TmpHDDinfoList is rebuilt from scratch on each call, so rows from the drive shown
            // before do not remain.
            Global.TmpHDDinfoList.Clear();

            // TmpGetInfoList is read as name/value pairs, stepping by two, and an odd last element
            // has no partner and is dropped. Five items give pairs (0,1) and (2,3), and item 4 is
            // skipped.
            for (int Count = 0; Count + 1 < Global.TmpGetInfoList.Count; Count++, Count++)
            {
                Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = Global.TmpGetInfoList[Count], Value = Global.TmpGetInfoList[Count + 1] });
            }

            // Both capacity rows are added for every drive; the RAID mode, status and per-disk
            // rows only for VALROREX units.
            Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "System Capacity", Value = Global.combine_hdd_info[WhichHDD].RAID_System_Capacity });
            Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "System Capacity LBA", Value = Global.combine_hdd_info[WhichHDD].RAID_System_Capacity_LBA });

            // This VALROREX test reads CodeName in SATAllinfoList at index WhichHDD, so that list
            // must hold an entry for the drive index.
            if (Global.SATAllinfoList[WhichHDD].CodeName.IndexOf("VALROREX") >= 0)
            {
                Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "RAID Mode", Value = Global.combine_hdd_info[WhichHDD].RAID_Raid_Mode });
                Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "System Status", Value = Global.combine_hdd_info[WhichHDD].RAID_System_Status });
                Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "System Mode", Value = Global.combine_hdd_info[WhichHDD].RAID_System_Mode });

                // A disk's rows are added only if its model text is not empty and is not just a
                // "[S] " or "[R] " marker with no name after it. Each block starts with a header
                // row ("Pri :" or "Sec :") that has no value.
                if (Global.combine_hdd_info[WhichHDD].Model_HDD1 != "" && Global.combine_hdd_info[WhichHDD].Model_HDD1 != "[S] " && Global.combine_hdd_info[WhichHDD].Model_HDD1 != "[R] ")
                {
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Pri :" });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Model HDD1", Value = Global.combine_hdd_info[WhichHDD].Model_HDD1 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Pri Disk Type", Value = Global.combine_hdd_info[WhichHDD].DiskType_HDD1 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Pri Capacity", Value = Global.combine_hdd_info[WhichHDD].Capacity_HDD1 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Pri Capacity LBA", Value = Global.combine_hdd_info[WhichHDD].LBA_HDD1 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Pri SerialNumber", Value = Global.combine_hdd_info[WhichHDD].SerialNumber_HDD1 });
                }
                if (Global.combine_hdd_info[WhichHDD].Model_HDD2 != "" && Global.combine_hdd_info[WhichHDD].Model_HDD2 != "[S] " && Global.combine_hdd_info[WhichHDD].Model_HDD2 != "[R] ")
                {
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Sec :" });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Model HDD2", Value = Global.combine_hdd_info[WhichHDD].Model_HDD2 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Sec Disk Type", Value = Global.combine_hdd_info[WhichHDD].DiskType_HDD2 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Sec Capacity", Value = Global.combine_hdd_info[WhichHDD].Capacity_HDD2 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Sec Capacity LBA", Value = Global.combine_hdd_info[WhichHDD].LBA_HDD2 });
                    Global.TmpHDDinfoList.Add(new TmpHDDinfo() { ItemName = "Sec SerialNumber", Value = Global.combine_hdd_info[WhichHDD].SerialNumber_HDD2 });
                }
            }

            foreach (Control control in Global.DataLabelList)
            {
                if (control.Name == "Label_Title")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].g_szModel;
                    // If the model string starts with a NUL character, the title falls back to
                    // g_szHDDName. Char.Parse takes the one-character substring, and a code of 0
                    // marks the NUL.
                    Char ch = Char.Parse(Global.combine_hdd_info[WhichHDD].g_szModel.Substring(0, 1));
                    UInt32 unicodeVal = (UInt32)ch;
                    if (unicodeVal == 0)
                    {
                        control.Text = Global.combine_hdd_info[WhichHDD].g_szHDDName;
                    }
                }
                else if (control.Name == "Label_Rebuilding")
                {
                    // Rebuild text longer than ten characters moves the label to (100, 0). Shorter
                    // text keeps the label where it is, including a position set by an earlier
                    // call.
                    if (Global.combine_hdd_info[WhichHDD].RAID_Rebuild != null && Global.combine_hdd_info[WhichHDD].RAID_Rebuild.Length > 10)
                    {
                        control.Location = new Point(100, 0);

                        control.Text = Global.combine_hdd_info[WhichHDD].RAID_Rebuild;
                    }
                    else
                    {
                        control.Text = Global.combine_hdd_info[WhichHDD].RAID_Rebuild;
                    }
                }
                else if (control.Name == "Label_PriHDD")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].Model_HDD1;
                }
                else if (control.Name == "Label_SecHDD")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].Model_HDD2;
                }
                else if (control.Name == "Label_Temperature")
                {
                    if (Global.combine_hdd_info[WhichHDD].g_szModel.IndexOf("VALROREX") >= 0)
                    {
                        // The raw RAID_CurrentTemp text is shown here, unlike the gauge, which
                        // strips "[R]" and "[S]" first.
                        control.Text = Global.combine_hdd_info[WhichHDD].RAID_CurrentTemp + "℃";
                    }
                    else
                    {
                        control.Text = "";
                    }
                }
                else if (control.Name == "Label_Fireware")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].g_szFirmwareRevision;
                }
                else if (control.Name == "Label_SystemStatus")
                {
                    // The checks run in order. A status without "Rebuild" is shown as is, an empty
                    // one included. A status with "Rebuild", or a progress i_RAID_Rebuild from 1
                    // to 99, shows "Rebuilding". Otherwise a null status shows "Normal". For a
                    // null status with progress 40 the second test holds, giving "Rebuilding".
                    if (Global.combine_hdd_info[WhichHDD].RAID_System_Status != null && Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Rebuild") < 0)
                    {
                        control.Text = Global.combine_hdd_info[WhichHDD].RAID_System_Status;
                    }
                    // 判斷如果Status為Null 或者 狀態為Rebuild一直不知道往哪邊的狀況
                    else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status != null && Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Rebuild") >= 0
                           || (Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild < 100 && Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild > 0))
                    {
                        control.Text = "Rebuilding";
                    }
                    else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status == null || (Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild == 100 && Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild == 0))
                    {
                        control.Text = "Normal";
                    }
                    else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status == null || Global.combine_hdd_info[WhichHDD].RAID_System_Status == "")
                    {
                        control.Text = "";
                    }
                }
                else if (control.Name == "Label_Fan")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].RAID_Fan_Speed_rpm;
                }
                else if (control.Name == "Label_SerialNumber")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].g_szSerailNumber;
                }
                else if (control.Name == "Label_Capacity")
                {
                    control.Text = Global.combine_hdd_info[WhichHDD].RAID_System_Capacity;
                }
                else if (control.Name == "Label_TransferMode")
                {
                    if (Global.combine_hdd_info[WhichHDD].g_szModel.IndexOf("VALROREX") >= 0)
                    {
                        // The first WannaConnectList entry whose ReadSequence equals WhichHDD
                        // supplies the transfer mode. If none matches, the label keeps its
                        // previous text.
                        for (int Search = 0; Search < Global.WannaConnectList.Count; Search++)
                        {
                            if (Global.WannaConnectList[Search].ReadSequence == WhichHDD)
                            {
                                control.Text = Global.WannaConnectList[Search].TransferMode;
                                break;
                            }
                        }
                    }
                    else
                    {
                        control.Text = "SATA";
                    }
                }
                else if (control.Name == "Label_SerialPortStatus")
                {
                    if (Global.combine_hdd_info[WhichHDD].g_szModel.IndexOf("VALROREX") >= 0)
                    {
                        // Entries that do not match set "None" as the loop passes them. A matching
                        // entry then sets the port name for RS232, or "None" otherwise, and stops
                        // the loop. An empty list leaves the label's old text.
                        for (int search = 0; search < Global.WannaConnectList.Count; search++)
                        {
                            if (Global.WannaConnectList[search].ReadSequence == WhichHDD)
                            {
                                if (Global.WannaConnectList[search].TransferMode == "RS232")
                                {
                                    control.Text = Global.WannaConnectList[search].ObjectPort.PortName;
                                    break;
                                }
                                else
                                {
                                    control.Text = "None";
                                    break;
                                }
                            }
                            else
                            {
                                control.Text = "None";
                            }
                        }
                    }
                    else
                    {
                        control.Text = "None";
                    }
                }
            }

            foreach (Control control in Where.Controls)
            {
                if (control is Label)
                {
                    Label label = (Label)control;
                    // Only direct children of Where are scanned, and the model label is updated
                    // only when g_szModel is not null.
                    if (label.Name == "label_Drive_Model" && Global.combine_hdd_info[WhichHDD].g_szModel != null)
                    {
                        label.Text = Global.combine_hdd_info[WhichHDD].g_szModel;
                    }
                    else if (label.Name == "label_T_Rebuilding")
                    {
                        // Non-VALROREX drives always show Normal and hide the rebuild progress bar.
                        if (Global.combine_hdd_info[WhichHDD].g_szModel.IndexOf("VALROREX") < 0)
                        {
                            label.Text = "Status :  Normal";
                            myProgressBar.Visible = false;
                        }
                        else
                        {
                            // For VALROREX units the branches are tried in order. A progress of 0
                            // or 100 with "Rebuild" in the status shows Rebuilding with the bar. A
                            // progress of 0 or 100 otherwise shows Normal, refined to "Some Disk
                            // Fail" or "Single Disk" from the status text, with the bar hidden.
                            if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Rebuild") >= 0 && (Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild == 100 || Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild == 0))
                            {
                                label.Text = "Status :  Rebuilding";
                                myProgressBar.Visible = true;
                            }
                            else if (Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild == 100 || Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild == 0)
                            {
                                label.Text = "Status :  Normal";
                                if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Some Disk Fail") >= 0)
                                {
                                    label.Text = "Status :  Some Disk Fail";
                                }
                                else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Single Disk") >= 0)
                                {
                                    label.Text = "Status :  Single Disk";
                                }
                                myProgressBar.Visible = false;
                            }
                            else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status != null && Global.combine_hdd_info[WhichHDD].RAID_System_Status != "")
                            {
                                // Here the progress is neither 0 nor 100 and the status is not
                                // empty. The direction comes from "X to Y" or "Y to X" in the
                                // status, then from which disk reports OK and which reports
                                // Rebuild, and the bar is shown. A status containing "X to Y"
                                // gives "Pri → Sec".
                                if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("X to Y") >= 0)
                                {
                                    label.Text = "Status :  Pri   →   Sec";
                                }
                                else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Y to X") >= 0)
                                {
                                    label.Text = "Status :  Pri   ←   Sec";
                                }
                                else if (Global.combine_hdd_info[WhichHDD].Status_HDD1.IndexOf("OK") >= 0 && Global.combine_hdd_info[WhichHDD].Status_HDD2.IndexOf("Rebuild") >= 0)
                                {
                                    label.Text = "Status :  Pri   →   Sec";
                                }
                                else if (Global.combine_hdd_info[WhichHDD].Status_HDD1.IndexOf("Rebuild") >= 0 && Global.combine_hdd_info[WhichHDD].Status_HDD2.IndexOf("OK") >= 0)
                                {
                                    label.Text = "Status :  Pri   ←   Sec";
                                }
                                else
                                {
                                    label.Text = "Status :  Rebuilding";
                                }
                                myProgressBar.Visible = true;
                            }
                            else
                            {
                                // With no usable status, a null status while the second disk's
                                // status is not "[S] Empty" counts as Rebuilding, with the bar
                                // shown. The remaining branches read the status text, and the last
                                // one shows it raw without changing the bar's visibility.
                                if ((Global.combine_hdd_info[WhichHDD].RAID_System_Status == null && Global.combine_hdd_info[WhichHDD].Status_HDD2 != "[S] Empty") && (Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild != 0 || Global.combine_hdd_info[WhichHDD].i_RAID_Rebuild != 100))
                                {
                                    label.Text = "Status :  Rebuilding";
                                    myProgressBar.Visible = true;
                                }
                                else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Some Disk Fail") >= 0)
                                {
                                    label.Text = "Status :  Some Disk Fail";
                                    myProgressBar.Visible = false;
                                }
                                else if (Global.combine_hdd_info[WhichHDD].RAID_System_Status.IndexOf("Rebuild") >= 0)
                                {
                                    label.Text = "Status :  Rebuilding";
                                    myProgressBar.Visible = true;
                                }
                                else
                                {
                                    label.Text = "Status :  " + Global.combine_hdd_info[WhichHDD].RAID_System_Status;
                                }
                            }
                        }
                    }
                }
            }

            // Text boxes come from Global.TextBoxInfoList, filled by ReloadReference. Each known
            // name gets one field of the drive, and boxes with other names are left unchanged.
            foreach (TextBox TxT in Global.TextBoxInfoList)
            {
                if (TxT.Name == "TextBox_ModelName")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].g_szModel;
                }
                else if (TxT.Name == "TextBox_Systemode")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].RAID_System_Mode;
                }
                else if (TxT.Name == "TextBox_RAIDmode")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].RAID_Raid_Mode;
                }
                else if (TxT.Name == "TextBox_PriSerialNumber")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].SerialNumber_HDD1;
                }
                else if (TxT.Name == "TextBox_SecSerialNumber")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].SerialNumber_HDD2;
                }
                else if (TxT.Name == "TextBox_SystemCapacity")
                {
                    // Capacity and its LBA count are joined as "capacity (LBA)", so values "A" and
                    // "B" give "A (B)".
                    TxT.Text = Global.combine_hdd_info[WhichHDD].RAID_System_Capacity + " (" + Global.combine_hdd_info[WhichHDD].RAID_System_Capacity_LBA + ")";
                }
                else if (TxT.Name == "TextBox_Temperature")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].RAID_CurrentTemp;
                }
                else if (TxT.Name == "TextBox_PriCapacity")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].Capacity_HDD1;
                }
                else if (TxT.Name == "TextBox_SecCapacity")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].Capacity_HDD2;
                }
                else if (TxT.Name == "TextBox_ModelHDD1")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].Model_HDD1;
                }
                else if (TxT.Name == "TextBox_ModelHDD2")
                {
                    TxT.Text = Global.combine_hdd_info[WhichHDD].Model_HDD2;
                }
            }
        }
    }
}
