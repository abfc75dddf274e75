/*
 * Reads configuration, prepares four serial port objects, fills the device slots and default UI,
 * scans the drives and shows the first one, then drives monitoring from a timer-driven state
 * machine. Each tick runs states in a do-while loop until it reaches Idle: it sends command lists
 * over RS232 connections, receives replies, queries SATA-connected units, compares alarms, and
 * redraws the selected drive. Idle decides, on the next tick, whether to rescan, reconnect, or
 * start another round. Settings dialogs set the state to Manual while open and then resume. Shared
 * data lives in Global lists indexed by drive number.
 */
using AJBauer;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace QuataRen
{
    public partial class Form_Main : Form
    {
        Sub_WRconfig sub_WRconfig = new Sub_WRconfig();
        Sub_ScanDevice sub_ScanDevice = new Sub_ScanDevice();
        Sub_DefaultValue sub_DefaultValue = new Sub_DefaultValue();
        Sub_DefaultUI sub_DefaultUI = new Sub_DefaultUI();
        Sub_GetInfo sub_GetInfo = new Sub_GetInfo();
        Sub_SMARTdata sub_SMARTdata = new Sub_SMARTdata();
        Sub_DisplayInfo sub_DisplayInfo = new Sub_DisplayInfo();
        Sub_AutoActive sub_AutoActive = new Sub_AutoActive();
        Sub_CheckSATA sub_CheckSATA = new Sub_CheckSATA();
        Sub_CheckCOMport sub_CheckCOMport = new Sub_CheckCOMport();
        Sub_SendCommand sub_SendCommand = new Sub_SendCommand();
        Sub_AlarmCompare sub_AlarmCompare = new Sub_AlarmCompare();
        Sub_CheckVALROREX_3s sub_CheckVALROREX_3s = new Sub_CheckVALROREX_3s();
        Sub_5s_Capabilities sub_5s_Capabilities = new Sub_5s_Capabilities();
        Sub_5s_RAIDstatus sub_5s_RAIDstatus = new Sub_5s_RAIDstatus();
        Sub_5s_DiskStatus sub_5s_DiskStatus = new Sub_5s_DiskStatus();

        //監控狀態機
        StateMachine State = StateMachine.Inital;
        /// <summary>
        /// Counts Idle passes on which an RS232 drop was seen. It resets only when a reconnect is
        /// triggered.
        /// </summary>
        int ReconnectCount = 0;
        /// <summary>
        /// Starts at form construction, so the first periodic rescan is due RescanTime milliseconds
        /// after the form is created.
        /// </summary>
        DateTime LastScan = DateTime.Now;
        /// <summary>
        /// Keyed by ReadSequence, holding [rebuild, status] from the previous SATA round for that
        /// device.
        /// </summary>
        Dictionary<int, string[]> SATAprevious = new Dictionary<int, string[]>();

        public Form_Main()
        {
            InitializeComponent();
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            sub_WRconfig.ReadInI();
            //每一台VALROREX一個SerialPort物件
            for (int i = 0; i < 4; i++)
            {
                // One object per slot, appended to the Global list, so running this handler again
                // would grow the list past four.
                Global.SerialPortReferenceList.Add(new SerialPort());
            }
            // GetCOMport receives the current list and returns the refreshed one, which replaces
            // it.
            Global.AllCOMportList = sub_ScanDevice.GetCOMport(Global.AllCOMportList);
            sub_DefaultValue.ReloadCommandList();
            sub_DefaultValue.ReloadReference(Panel_HDDstate, GroupBox_Buzzer, TabPage_PhysicalInfo);
            sub_DefaultValue.SMARTlistViewDefault(ListView_SMART, ListView_DeviceInfo);
            sub_DefaultUI.SetUI(TabPage_SMART, this, PictureBox_Background, Panel_ShowDevice, Panel_Tmp02, Panel_ShowData);
            sub_DefaultUI.SavePoint(aGauge_Temperature, aGauge_Health, PictureBox_HDD01, PictureBox_HDD02, PictureBox_HDD03, PictureBox_HDD04,
                Label_HDD01, Label_HDD02, Label_HDD03, Label_HDD04);
            // DeviceList order matches slots 1–4, the same order as the labels and pictures passed
            // to SavePoint.
            Global.DeviceList.Add(new DeviceSwith() { label = Label_HDD01, HDDimage = PictureBox_HDD01 });
            Global.DeviceList.Add(new DeviceSwith() { label = Label_HDD02, HDDimage = PictureBox_HDD02 });
            Global.DeviceList.Add(new DeviceSwith() { label = Label_HDD03, HDDimage = PictureBox_HDD03 });
            Global.DeviceList.Add(new DeviceSwith() { label = Label_HDD04, HDDimage = PictureBox_HDD04 });
            sub_DefaultValue.DebugOrNot(this, Label_Resolution, Panel_Debug);

            // The message box is painted with Refresh before ScanAll, because the scan runs on the
            // UI thread and would otherwise block the paint.
            frm_messagebox messagebox = new frm_messagebox();
            messagebox.Show();
            messagebox.Refresh();
            ScanAll();
            sub_DefaultValue.ControlDefault(this, Panel_Debug);
            sub_AutoActive.AutoWay();
            sub_AutoActive.RenewAutoList();
            sub_CheckSATA.SelectSATAfail();
            messagebox.Close();

            // Guards against an empty sorted list, which would make the index 0 throw.
            if (Global.AllHDD_SortList.Count > 0)
            {
                ShowHDD(sub_GetInfo.SelectHDDnumber(Global.AllHDD_SortList[0]));
            }
            //第一輪馬上開始, 之後每ReceiveTime一輪
            State = StateMachine.FirstOrder;
            // An interval of 1 fires the first round almost immediately. Timer_Monitor_Tick later
            // rearms the timer with Global.ReceiveTime.
            Timer_Monitor.Interval = 1;
            Timer_Monitor.Start();
        }

        //重新掃描硬碟, 選單及SMART
        void ScanAll()
        {
            sub_ScanDevice.RescanHDD(ComboBox_MainHDD);
            sub_DefaultValue.DefaultMenuItem(MenuItem_AlwaysActive, MenuNext01, MenuNext02, MenuNext03, MenuNext04, MenuNext05);
            sub_SMARTdata.GetAllSMART(ListView_SMART);
        }

        //顯示第n顆硬碟
        void ShowHDD(int HDDnumber)
        {
            // The slot is the drive's position in the sorted list, and the panel name is built
            // from it: slot 2 gives "Panel_03". A name missing from the sorted list yields -1 and
            // "Panel_00".
            int slot = Global.AllHDD_SortList.IndexOf(Global.OriginalHDDsName[HDDnumber]);
            // Setting SelectedIndex to a different value also raises
            // ComboBox_MainHDD_SelectedIndexChanged.
            ComboBox_MainHDD.SelectedIndex = HDDnumber;
            sub_GetInfo.GetHDDInfo(ComboBox_MainHDD, "Panel_0" + (slot + 1));
            Global.OriginalSelectNumber = HDDnumber;
            // FindIndex returns -1 when no SATA entry reads this drive, and Math.Max turns that
            // into 0.
            Global.COMportSelectNumber = Math.Max(0, Global.SATValrorexInfoList.FindIndex(x => x.ReadSequence == HDDnumber));
            RedrawHDD(HDDnumber);
            sub_SMARTdata.GetSMART(HDDnumber, 0, ListView_SMART, false);
        }

        void RedrawHDD(int HDDnumber)
        {
            sub_DisplayInfo.DisplayHDDInfo(GroupBox_Buzzer, Panel_ShowData, HDDnumber, 0, MyProgressBar_Rebuild);
            // Clamps the rebuild value into the progress bar range. For example, 130 becomes 100
            // and -1 becomes 0.
            MyProgressBar_Rebuild.Value = Math.Max(0, Math.Min(100, Global.combine_hdd_info[HDDnumber].i_RAID_Rebuild));
            // Cleared and refilled from TmpHDDinfoList as it stands after DisplayHDDInfo, so the
            // list view mirrors it exactly.
            ListView_DeviceInfo.Items.Clear();
            foreach (TmpHDDinfo info in Global.TmpHDDinfoList)
            {
                ListView_DeviceInfo.Items.Add(new ListViewItem(new string[] { info.ItemName, info.Value }));
            }
            sub_DisplayInfo.DashBoardDisplay(HDDnumber);
        }

        private void Device_Click(object sender, EventArgs e)
        {
            // Uses the last two characters of the sender's name as a 1-based slot:
            // "PictureBox_HDD03" gives "03", then 3, then slot 2. A name not ending in two digits
            // makes Convert.ToInt32 throw.
            int slot = Convert.ToInt32(((Control)sender).Name.Substring(((Control)sender).Name.Length - 2)) - 1;
            ShowHDD(sub_GetInfo.SelectHDDnumber(Global.AllHDD_SortList[slot]));
        }

        private void MenuNext_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Global.OriginalHDDsName.Count; i++)
            {
                // The model text has NUL padding removed and is trimmed before being compared with
                // the menu caption. The first match wins, and no match does nothing.
                if (Global.combine_hdd_info[i].g_szModel.Replace("\0", "").Trim() == ((ToolStripMenuItem)sender).Text)
                {
                    ShowHDD(i);
                    return;
                }
            }
        }

        //送出命令給RS232連線的VALROREX
        void SendOrder(List<string> OrderList)
        {
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                foreach (string command in OrderList)
                {
                    // The break leaves only the command loop for this connection, so a non-RS232
                    // entry gets none of the commands while later entries are still served.
                    if (Global.WannaConnectList[i].TransferMode != "RS232")
                    {
                        break;
                    }
                    sub_SendCommand.SendCommand(command, Global.WannaConnectList[i].ObjectPort, 500, Global.WannaConnectList[i].ReadSequence);
                }
            }
        }

        //記憶中的COM埠是否已斷線
        bool RS232Dropped()
        {
            // True when any remembered RS232 connection's CodeName now appears in WannaConnectList
            // with another transfer mode.
            return Global.LastRS232List.Exists(last => Global.WannaConnectList.Exists(x => x.CodeName == last.CodeName && x.TransferMode != "RS232"));
        }

        internal void Timer_Monitor_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the timer from firing again while a long round runs. The timer
            // is restarted at the end, or left stopped by the default case.
            Timer_Monitor.Stop();
            do
            {
                // Trace of the first tick: FirstOrder, NormalCommand, NormalReceive, SATAmode,
                // Compare, then Idle ends the loop. Later ticks start at Idle and then run
                // NormalCommand through Compare again.
                switch (State)
                {
                    case StateMachine.FirstOrder:
                        SendOrder(Global.FirstOrderList);
                        State = StateMachine.NormalCommand;
                        break;
                    case StateMachine.NormalCommand:
                        SendOrder(Global.NormalOrderList);
                        State = StateMachine.NormalReceive;
                        break;
                    case StateMachine.NormalReceive:
                        sub_SendCommand.JustReceive();
                        if (sub_SendCommand.StillInsertEvent())
                        {
                            sub_SendCommand.InsertEvent();
                        }
                        State = StateMachine.SATAmode;
                        break;
                    case StateMachine.SATAmode:
                        if (sub_CheckSATA.CheckAllSATA())
                        {
                            //顯示中的VALROREX最後讀, Pri/Sec狀態框留在它的狀態
                            foreach (SettingPort item in Global.WannaConnectList.FindAll(x => x.TransferMode == "SATA").OrderBy(x => x.ReadSequence == Global.OriginalSelectNumber))
                            {
                                int n = item.ReadSequence;
                                sub_CheckVALROREX_3s.CheckValrorex_3500_M300(n, null, null);
                                sub_5s_Capabilities.Valrorex_5S_GET_CAPABILITIES(n);
                                sub_5s_RAIDstatus.Valrorex_5S_GET_RAID_STATUS(n);
                                sub_5s_DiskStatus.Valrorex_5S_GET_DISK_STATUS(n);
                                //上一輪這台VALROREX的Rebuild及狀態
                                string[] previous;
                                // Restores this device's values from the last round. While
                                // Sub_Log.SATArebuild runs, the globals therefore hold the
                                // previous values and the arguments hold the current ones. A
                                // device with no entry yet leaves whatever another device last
                                // wrote.
                                if (SATAprevious.TryGetValue(n, out previous))
                                {
                                    Global.SATArebuild = previous[0];
                                    Global.SATA_Status = previous[1];
                                }
                                Sub_Log.SATArebuild(n, Global.combine_hdd_info[n].RAID_Rebuild, Global.combine_hdd_info[n].RAID_System_Status);
                                // The assignments inside the initializer set the globals and store
                                // the same current values for the next round.
                                SATAprevious[n] = new string[] { Global.SATArebuild = Global.combine_hdd_info[n].RAID_Rebuild, Global.SATA_Status = Global.combine_hdd_info[n].RAID_System_Status };
                            }
                        }
                        State = StateMachine.Compare;
                        break;
                    case StateMachine.Compare:
                        sub_AlarmCompare.AlarmCheck(RichTextBox_Event);
                        foreach (string line in Global.CatchList)
                        {
                            RichTextBox_Event.AppendText(line);
                        }
                        // Clearing after appending stops the next Compare from writing the same
                        // lines again.
                        Global.CatchList.Clear();
                        sub_AlarmCompare.DefaultAlarmSwitch();
                        RedrawHDD(Global.OriginalSelectNumber);
                        // Beeps only when an event was flagged and at least one SATA entry has its
                        // buzzer on. The flag is reset either way.
                        if (Global.BuzzerEvent && Global.SATValrorexInfoList.Exists(x => x.BuzzerSwitch))
                        {
                            System.Media.SystemSounds.Beep.Play();
                        }
                        Global.BuzzerEvent = false;
                        State = StateMachine.Idle;
                        break;
                    case StateMachine.Idle:
                        // A requested scan takes priority. Otherwise, with RescanTime 60000 and 61
                        // seconds since LastScan, the state becomes ReScan.
                        if (Global.NeedToScan || (DateTime.Now - LastScan).TotalMilliseconds >= Global.RescanTime)
                        {
                            State = StateMachine.ReScan;
                        }
                        else if (RS232Dropped() && ++ReconnectCount >= Global.ReconnectCycle)
                        {
                            ReconnectCount = 0;
                            State = StateMachine.Reconnect;
                        }
                        else
                        {
                            State = StateMachine.NormalCommand;
                        }
                        break;
                    case StateMachine.ReScan:
                        ScanAll();
                        // Re-showing the remembered drive refreshes its panel and SMART list after
                        // the device lists have been rebuilt.
                        ShowHDD(Global.OriginalSelectNumber);
                        Global.NeedToScan = false;
                        LastScan = DateTime.Now;
                        State = StateMachine.NormalCommand;
                        break;
                    case StateMachine.Reconnect:
                        sub_CheckCOMport.ReConnectPort(RichTextBox_Event);
                        // Both ReScan and Reconnect continue into NormalCommand, so a full round
                        // runs in the same tick.
                        State = StateMachine.NormalCommand;
                        break;
                    // Manual and Inital end up here and return without restarting the timer. It
                    // stays stopped until ShowSetting starts it.
                    default:
                        return;
                }
            } while (State != StateMachine.Idle);
            // Only reached when the loop ended at Idle, so ReceiveTime is the pause between
            // rounds.
            Timer_Monitor.Interval = Global.ReceiveTime;
            Timer_Monitor.Start();
        }

        //設定視窗開啟時暫停監控
        void ShowSetting(Form setting, bool SerialSetting)
        {
            // Manual keeps a tick that fires while the modal dialog pumps messages from running a
            // round. That tick stops the timer instead.
            State = StateMachine.Manual;
            setting.ShowDialog(this);
            if (SerialSetting)
            {
                sub_AutoActive.RenewAutoList();
                sub_WRconfig.WriteInI();
                // Serial settings may change the connections, so monitoring restarts from
                // FirstOrder to send the first-order commands again.
                State = StateMachine.FirstOrder;
            }
            else
            {
                // Other dialogs resume at Idle, where the rescan and reconnect checks are applied
                // first.
                State = StateMachine.Idle;
            }
            // Starts with whatever interval was last set, normally ReceiveTime, or 1 if the first
            // tick never ran.
            Timer_Monitor.Start();
        }

        private void MenuItem_SerialPort_Click(object sender, EventArgs e)
        {
            Global.AllCOMportList = sub_ScanDevice.GetCOMport(Global.AllCOMportList);
            // The serial dialog is given the current drive count.
            ShowSetting(new Form_SerialPort(Global.OriginalHDDsName.Count), true);
        }

        private void MenuItem_ConnectComPort_Click(object sender, EventArgs e)
        {
            Global.AllCOMportList = sub_ScanDevice.GetCOMport(Global.AllCOMportList);
            ShowSetting(new Form_ConnectComPort(Global.AllCOMportList), true);
        }

        private void MenuItem_HealthSetting_Click(object sender, EventArgs e)
        {
            ShowSetting(new Form_HealthSetting(), false);
        }

        private void MenuItem_LogInfo_Click(object sender, EventArgs e)
        {
            ShowSetting(new Form_Loginfchoose(), false);
        }

        private void MenuItem_Email_Click(object sender, EventArgs e)
        {
            ShowSetting(new Form_Email(), false);
        }

        private void MenuItem_AlwaysActive_Click(object sender, EventArgs e)
        {
            // Stored as the strings "On" or "Off" and saved to the configuration file right away.
            Global.AlwaysActive = MenuItem_AlwaysActive.Checked ? "On" : "Off";
            new Sub_AutoStart().AutoStart(MenuItem_AlwaysActive.Checked);
            sub_WRconfig.WriteInI();
        }

        private void RadioButton_Buzzer_Click(object sender, EventArgs e)
        {
            bool BuzzerOn = RadioButton_BuzzerOn.Checked;
            Global.BuzzerSwitch = BuzzerOn ? "On" : "Off";
            // Only SATA entries reading the selected drive get the new buzzer state, while the
            // global string changes for every drive.
            foreach (SATAcompare item in Global.SATValrorexInfoList.FindAll(x => x.ReadSequence == Global.OriginalSelectNumber))
            {
                item.BuzzerSwitch = BuzzerOn;
            }
            sub_WRconfig.WriteInI();
        }

        private void ComboBox_MainHDD_SelectedIndexChanged(object sender, EventArgs e)
        {
            sub_GetInfo.GetHDDInfo(ComboBox_MainHDD, ListView_Debug, RichTextBox_Debug01, RichTextBox_Debug02);
        }

        private void Button_Form2_Click(object sender, EventArgs e)
        {
            new Form2().Show();
        }

        private void Button_DBtest_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Sub_Database.GetCurrenTest());
        }
    }
}
