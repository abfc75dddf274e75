/*
 * Sets the program's start-up state and ties form controls to the shared static Global lists.
 * ReloadCommandList rebuilds the alarm switches, the command prefix lists and the temperature/fan
 * recipes. ReloadReference collects text boxes, drive check boxes and buzzer radio buttons so
 * other code can reach them through Global. The remaining methods lay out the list views and the
 * form, fill the drive menu from detected models, and copy stored buzzer, drive and mail settings
 * into controls. ControlDefault only reaches radio buttons that ReloadReference has already put
 * into Global.BuzzerList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_DefaultValue
    {
        // Copy a new one to buzzerList
        public static List<SATAcompare> CopyForBuzzerList()
        {
            List<SATAcompare> copyForList = new List<SATAcompare>();

            foreach (SATAcompare i in Global.SATValrorexInfoList)
            {
                copyForList.Add(i);
            }
            return copyForList;
        }

        // Reload the commnad.
        public void ReloadCommandList()
        {
            // Alarm 數值
            Global.AlarMailCycle = 0;
            // Cleared first so a second call does not add every entry again.
            Global.AllAlarmList.Clear();
            Global.AllAlarmDeviceList.Clear();
            Global.FirstOrderList.Clear();
            Global.NormalOrderList.Clear();
            // Five alarm switches are created, each inactive, not mailed and with a mail count of
            // 0.
            Global.AllAlarmList.Add(new AlarmSwitch() { AlarmName = "Temp_Alarm", Active = false, Mailed = false, MailCount = 0 });
            Global.AllAlarmList.Add(new AlarmSwitch() { AlarmName = "Fan_Alarm", Active = false, Mailed = false, MailCount = 0 });
            Global.AllAlarmList.Add(new AlarmSwitch() { AlarmName = "SMART_Zero5_Alarm", Active = false, Mailed = false, MailCount = 0 });
            Global.AllAlarmList.Add(new AlarmSwitch() { AlarmName = "SMART_C5_Alarm", Active = false, Mailed = false, MailCount = 0 });
            Global.AllAlarmList.Add(new AlarmSwitch() { AlarmName = "SMART_C6_Alarm", Active = false, Mailed = false, MailCount = 0 });
            Global.AllAlarmDeviceList.Add(new AlarmSwitchList() { Recipe = Global.AllAlarmList });

            Global.FirstOrderList.Add("MM");
            Global.FirstOrderList.Add("HX");
            Global.FirstOrderList.Add("HY");

            Global.NormalOrderList.Add("**");
            Global.NormalOrderList.Add("F1");
            Global.NormalOrderList.Add("T1");

            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "49", "Default_AlarmSwitch : " + Global.AlarmActive);

            // With an empty AlarmSettingList this block is skipped, and AlarmRecipeList keeps
            // whatever recipes it held before.
            if (Global.AlarmSettingList.Count > 0)
            {
                int x = 0;
                Global.AlarmRecipeList.Clear();
                // The step is three (AlarmCount += 2, then AlarmCount++), and each pass reads a
                // triple of min temperature, max temperature and fan. For six settings, passes
                // start at 0 and 3, giving two recipes from indices 0–2 and 3–5. x counts the
                // recipes from 1 for the log text.
                for (int AlarmCount = 0; AlarmCount < Global.AlarmSettingList.Count; AlarmCount += 2, AlarmCount++)
                {
                    x++;
                    Global.AlarmRecipeList.Add(new AlarmSetting() { MinTemp = Global.AlarmSettingList[AlarmCount], MaxTemp = Global.AlarmSettingList[AlarmCount + 1], Fan = Global.AlarmSettingList[AlarmCount + 2] });

                    Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "50", "Default_MinTemp(" + x + ") : " + Global.AlarmSettingList[AlarmCount].ToString());
                    Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "51", "Default_MaxTemp(" + x + ") : " + Global.AlarmSettingList[AlarmCount + 1].ToString());
                    Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "52", "Default_Fan(" + x + ") : " + Global.AlarmSettingList[AlarmCount + 2].ToString());
                }
            }
        }

        // Control Reference
        public void ReloadReference(Panel Check, Control groupboxBuzzer, Control InfoTextBox)
        {
            // One font is made here and shared by every buzzer radio button below.
            Font newFont = new Font("Calibri", 13, FontStyle.Regular, GraphicsUnit.Pixel);
            // 在此宣告一個控制項的型別 physical Info
            foreach (Control control in InfoTextBox.Controls)
            {
                // Only direct children of InfoTextBox are scanned, not controls nested deeper.
                // Nothing is cleared first, so each call appends the same text boxes again.
                if (control is TextBox)
                {
                    TextBox PhysicalInfo = (TextBox)control;
                    Global.TextBoxInfoList.Add(PhysicalInfo);
                }
            }

            foreach (Control control in Check.Controls)
            {
                if (control is CheckBox)
                {
                    CheckBox HDDcheckbox = (CheckBox)control;
                    // Names containing "Pri" go to the primary list and those containing "Sec" to
                    // the secondary one. "Pri" is tested first, so a name with both lands in the
                    // primary list, and a check box with neither is ignored. The match is
                    // case-sensitive.
                    if (HDDcheckbox.Name.IndexOf("Pri") >= 0)
                    {
                        Global.PriHDDstateList.Add(HDDcheckbox);
                    }
                    else if (HDDcheckbox.Name.IndexOf("Sec") >= 0)
                    {
                        Global.SecHDDstateList.Add(HDDcheckbox);
                    }
                }
            }

            // 把RadioButton抓進Global.BuzzerList裡面
            foreach (Control control in groupboxBuzzer.Controls)
            {
                if (control is RadioButton)
                {
                    RadioButton BuzzerButton = (RadioButton)control;

                    // Each buzzer radio button is restyled to white Calibri text as it is
                    // collected.
                    BuzzerButton.ForeColor = Color.White;
                    BuzzerButton.Font = newFont;
                    Global.BuzzerList.Add(BuzzerButton);
                }
            }
        }

        // Default Smart list
        public void SMARTlistViewDefault(ListView listView, ListView Info)
        {
            // Six columns are added to the SMART list. Columns.Add appends, so calling this again
            // on the same ListView adds them a second time.
            listView.Columns.Add("ID", 50, HorizontalAlignment.Left);
            listView.Columns.Add("Name", 170, HorizontalAlignment.Left);
            listView.Columns.Add("Value", 70, HorizontalAlignment.Center);
            listView.Columns.Add("Threshold", 70, HorizontalAlignment.Center);
            listView.Columns.Add("RAW", 70, HorizontalAlignment.Center);
            listView.Columns.Add("Status", 50, HorizontalAlignment.Center);
            listView.GridLines = true;
            listView.Font = new Font("Calibri", 13, FontStyle.Regular, GraphicsUnit.Pixel);

            // The info list gets a titled first column and an untitled second one. It is switched
            // to Details view, which is the view in which columns are shown.
            Info.Columns.Add("Device Information", 200, HorizontalAlignment.Left);
            Info.Columns.Add("", 340, HorizontalAlignment.Left);
            Info.View = View.Details;
            Info.LabelEdit = false;

            listView.GridLines = true;
        }

        // 是否要顯示Resolution && Debug
        public void DebugOrNot(Form form, Label Resoultion, Panel DeBug)
        {
            Global.VisitCycleTime = (1000 * 60);
            form.Width = 1280;
            form.Height = 750;
            ScrollSwitch(form);
            DeBug.Visible = false;
            Resoultion.Visible = false;
        }

        // 問題:解析度大於1440*1050以上 視窗會縮小, 設定這個戴出來可以不要縮小
        public void ScrollSwitch(Form form)
        {
            int monitor_width = Screen.PrimaryScreen.Bounds.Width;
            int monitor_height = Screen.PrimaryScreen.Bounds.Height;
            // The form always gets a fixed 1290 × 790 size, whatever the primary screen's
            // resolution.
            form.Size = new System.Drawing.Size(1290, 790);  // 特殊工程方法
        }

        // 把選單調整為硬碟名字.
        public void DefaultMenuItem(ToolStripMenuItem Always, ToolStripMenuItem MenuNext01, ToolStripMenuItem MenuNext02,
                                    ToolStripMenuItem MenuNext03, ToolStripMenuItem MenuNext04, ToolStripMenuItem MenuNext05)
        {
            // Only the exact string "On" checks the Always item; any other value, null included,
            // unchecks it.
            if (Global.AlwaysActive == "On")
            {
                Always.Checked = true;
            }
            else
            {
                Always.Checked = false;
            }

            Sub_GetInfo sub_GetInfo = new Sub_GetInfo();
            List<string> hddName = new List<string>();
            // 先把抓到硬碟名稱塞進去
            List<ToolStripMenuItem> ToolStripItemList = new List<ToolStripMenuItem>();

            //這裡是目前拿來用的
            ToolStripItemList.Add(MenuNext01);
            ToolStripItemList.Add(MenuNext02);
            ToolStripItemList.Add(MenuNext03);
            ToolStripItemList.Add(MenuNext04);
            ToolStripItemList.Add(MenuNext05);
            // The copy is taken before the global lists are cleared below, so GetHDDInfo still
            // receives the entries that SATValrorexInfoList held before this call.
            List<SATAcompare> buzzerList = Sub_DefaultValue.CopyForBuzzerList();

            Global.SATAllinfoList.Clear();
            Global.SATValrorexInfoList.Clear();
            Global.ARAIDcodeNameList.Clear();
            Global.DetectVALROREXList.Clear();

            for (int All = 0; All < Global.OriginalHDDsName.Count(); All++)
            {
                // Drive indexes run from 0 to one less than the count of OriginalHDDsName. The
                // check below reads combine_hdd_info at the same index after GetHDDInfo has run
                // for it.
                sub_GetInfo.GetHDDInfo(buzzerList, All, false);

                // A model is kept only if it is longer than two characters, NULs counted, and does
                // not start with a NUL. NUL characters are then removed and spaces trimmed, so
                // "ABC\0\0  " becomes "ABC".
                if (Global.combine_hdd_info[All].g_szModel.Length > 2 && Global.combine_hdd_info[All].g_szModel.Substring(0, 1) != "\0")
                {
                    hddName.Add(Global.combine_hdd_info[All].g_szModel.Replace("\0", "").Trim());
                }
            }
            // Names are sorted with the default string comparer, so menu items follow sorted name
            // order rather than detection order.
            hddName.Sort();

            // 宣告前 先把TextBox裡面的東西清掉
            foreach (ToolStripMenuItem MenuItemTmp in ToolStripItemList)
            {
                // Old texts are cleared and every item shown again first, so a drive that has gone
                // away does not keep its label and an item hidden earlier can take a new drive.
                MenuItemTmp.Text = "";
                MenuItemTmp.Visible = true;
            }

            // With 0 names no branch runs, and all five items stay visible with empty text. With
            // more than five names the first five take the five items.
            if (hddName.Count == 1)
            {
                // Each branch fills the first hddName.Count items and hides the rest. For three
                // names, items 0–2 get the names and items 3 and 4 are hidden.
                for (int ID = 0; ID < hddName.Count; ID++)
                    ToolStripItemList[ID].Text = hddName[ID];

                ToolStripItemList[1].Visible = false;
                ToolStripItemList[2].Visible = false;
                ToolStripItemList[3].Visible = false;
                ToolStripItemList[4].Visible = false;
            }
            else if (hddName.Count == 2)
            {
                for (int ID = 0; ID < hddName.Count; ID++)
                    ToolStripItemList[ID].Text = hddName[ID];

                ToolStripItemList[2].Visible = false;
                ToolStripItemList[3].Visible = false;
                ToolStripItemList[4].Visible = false;
            }
            else if (hddName.Count == 3)
            {
                for (int ID = 0; ID < hddName.Count; ID++)
                    ToolStripItemList[ID].Text = hddName[ID];

                ToolStripItemList[3].Visible = false;
                ToolStripItemList[4].Visible = false;
            }
            else if (hddName.Count == 4)
            {
                for (int ID = 0; ID < hddName.Count; ID++)
                    ToolStripItemList[ID].Text = hddName[ID];

                ToolStripItemList[4].Visible = false;
            }
            else if (hddName.Count >= 5)
            {
                for (int ID = 0; ID < ToolStripItemList.Count; ID++)
                    ToolStripItemList[ID].Text = hddName[ID];
            }
        }

        // 預設控制項是否有被選取default
        public void ControlDefault(Form Where, Control debug)
        {
            Sub_GetInfo sub_GetInfo = new Sub_GetInfo();

            // 如果OnOff的值 == "On"

            foreach (RadioButton item in Global.BuzzerList)
            {
                // "On" checks RadioButton_BuzzerOn; any other value, null included, checks
                // RadioButton_BuzzerOff. Radio buttons sharing a parent uncheck each other, so
                // checking one clears the other.
                if (Global.BuzzerSwitch == "On")
                {
                    if (item.Name == "RadioButton_BuzzerOn")
                    {
                        item.Checked = true;
                    }
                }
                else
                {
                    if (item.Name == "RadioButton_BuzzerOff")
                    {
                        item.Checked = true;
                    }
                }
            }
            ScrollSwitch(Where);

            foreach (Control controls in debug.Controls)
            {
                if (controls is ComboBox)
                {
                    ComboBox comboBox = (ComboBox)controls;
                    if (comboBox.Name == "ComboBox_MainHDD")
                    {
                        // Only a direct child named ComboBox_MainHDD is changed. Its index comes
                        // from SelectHDDnumber for the first entry of AllHDD_SortList, so that
                        // list must hold at least one drive.
                        comboBox.SelectedIndex = sub_GetInfo.SelectHDDnumber(Global.AllHDD_SortList[0]);
                    }
                }
            }
        }

        // 設定郵件設定
        public void DefaultEmail(Control Where)
        {
            // Each setting is matched to its control by exact name. Controls with other names, or
            // nested inside child containers, are left as they are.
            foreach (Control item in Where.Controls)
            {
                if (item is TextBox)
                {
                    TextBox SMTP = (TextBox)item;
                    if (SMTP.Name == "TextBox_SMTPhost")
                    {
                        SMTP.Text = Global.SMTPhost;
                    }
                    else if (SMTP.Name == "TextBox_SMTPaccount")
                    {
                        SMTP.Text = Global.SMTPaccount;
                    }
                    else if (SMTP.Name == "TextBox_SMTPassword")
                    {
                        SMTP.Text = Global.SMTPassword;
                    }
                    else if (SMTP.Name == "TextBox_Notifications")
                    {
                        // Entries are appended to any text the box already holds, joined by " ; "
                        // with none after the last, so ["a", "b"] becomes "a ; b". An empty list
                        // adds nothing.
                        for (int i = 0; i < Global.SMTPnotificationList.Count; i++)
                        {
                            SMTP.AppendText(Global.SMTPnotificationList[i]);
                            if (i < Global.SMTPnotificationList.Count - 1)
                            {
                                SMTP.AppendText(" ; ");
                            }
                        }
                    }
                }
                else if (item is NumericUpDown)
                {
                    NumericUpDown SMTP = (NumericUpDown)item;
                    if (SMTP.Name == "NumericUpDown_SMTPort")
                    {
                        // NumericUpDown throws if the value lies outside its Minimum and Maximum,
                        // so the stored port must fit the control's range.
                        SMTP.Value = Global.SMTPort;
                    }
                }
                else if (item is CheckBox)
                {
                    CheckBox SMTP = (CheckBox)item;
                    // "On" checks SSL and "Off" clears it; any other value leaves the check box as
                    // it was.
                    if (SMTP.Name == "CheckBox_SSL" && Global.SMTPsslSwitch == "On")
                    {
                        SMTP.Checked = true;
                    }
                    else if (SMTP.Name == "CheckBox_SSL" && Global.SMTPsslSwitch == "Off")
                    {
                        SMTP.Checked = false;
                    }
                }
            }
        }
    }
}
