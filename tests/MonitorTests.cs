using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace QuataRen.Tests
{
    public class MonitorTests
    {
        const string Enclosure3500 = "AS VALROREX 3500 RAID1-A35F0012345678";
        const string Enclosure5000 = "AS VALROREX 5000 RAID1-A50F0087654321";
        // MinTemp, MaxTemp, Fan for each enclosure
        const string AlarmLimits = "<AlarmSettingList>\n10\n50\n1000\n10\n50\n1000\n</AlarmSettingList>\n";

        [Fact]
        public void SataPassRaisesTemperatureAlarm()
        {
            Helper.Reset(AlarmLimits);
            // 61 is above the MaxTemp of 50 in AlarmLimits.
            Helper.SetDevice(1, "CurrentTemp", "61");
            using (Form_Main form = Helper.Start())
            {
                form.Timer_Monitor_Tick(null, null);

                Assert.Equal("61℃", Helper.Text(form, "Label_Temperature"));
                Assert.Equal(61, Helper.Find<AJBauer.AGauge>(form, "aGauge_Temperature").Value);
                Assert.Contains(" ! Alarm :  Detect " + Enclosure3500 + " current temperature is out of range ! ", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                // With no mail settings nothing is sent, so no error line reaches CatchList.
                Assert.Empty(Global.CatchList);
                Assert.Contains("Temp_Failed : 61", Helper.Log(Enclosure3500));
                Assert.Contains("VALROREX_Temperature : 61℃", Helper.Log(Enclosure3500));
                // Only the enclosure whose reading is out of range logs the failure.
                Assert.DoesNotContain("Temp_Failed", Helper.Log(Enclosure5000));
            }
        }

        [Fact]
        public void SataPassShowsDiskOffAndBuzzerChoiceIsSaved()
        {
            Helper.Reset();
            using (Form_Main form = Helper.Start())
            {
                // Changed after the form's first read, so the tick sees a new state.
                Helper.SetDevice(1, "HDState", "0x42");
                form.Timer_Monitor_Tick(null, null);

                Assert.True(Helper.Find<CheckBox>(form, "CheckBox_SecOff").Checked);
                Assert.True(Helper.Find<CheckBox>(form, "CheckBox_PriOK").Checked);
                Assert.Equal("Single Disk", Helper.Text(form, "Label_SystemStatus"));
                Assert.Contains("VALROREX_SecDiskInfo :  ,  ,  , OFF", Helper.Log(Enclosure3500));

                Helper.Find<RadioButton>(form, "RadioButton_BuzzerOff").PerformClick();
                Assert.False(Global.SATValrorexInfoList.Find(x => x.ReadSequence == 1).BuzzerSwitch);
                // "\r" is stripped so the check holds whichever line ending the file is written
                // with.
                Assert.Contains("<BuzzerSwitch>\nOff\n", File.ReadAllText(Sub_WRconfig.INI_FILE).Replace("\r", ""));
            }
        }

        [Fact]
        public void FiveThousandRebuildIsShownAndLoggedToTheEnd()
        {
            Helper.Reset();
            // 2053 GB: 2 TB and 5 GB
            Helper.SetDevice(2, "g_Port0_TotalBlocks", "0x00 0x00 0x00 0x01 0x00 0x9F 0xFF 0xFF");
            using (Form_Main form = Helper.Start())
            {
                // Shows the second enclosure, whose drive section is number 2.
                Helper.Menu(form, "MenuNext02").PerformClick();
                // Set after the view is shown, so this tick sees the rebuild begin and the next
                // one sees it end.
                Helper.SetDevice(2, "g_Volume0_Status", "2");
                Helper.SetDevice(2, "g_Volume0_Tag_LBA", "0 0 0 0 0x3A 0x38 0x60 0x58");
                Helper.SetDevice(2, "g_Port1_Status", "1");
                form.Timer_Monitor_Tick(null, null);

                Assert.Equal("Rebuilding", Helper.Text(form, "Label_SystemStatus"));
                Assert.Equal("Status :  Pri   →   Sec", Helper.Text(form, "label_T_Rebuilding"));
                Assert.Equal(25, Helper.Find<MyProgressBar>(form, "MyProgressBar_Rebuild").Value);
                Assert.Equal("2.004 TB", Helper.Text(form, "TextBox_PriCapacity"));
                Assert.Contains("SATA_Rebuild_Start", Helper.Log(Enclosure5000));
                Assert.Contains("SATA_Rebuild : 25%", Helper.Log(Enclosure5000));

                // Clearing all three values ends the rebuild.
                Helper.SetDevice(2, "g_Volume0_Status", "0");
                Helper.SetDevice(2, "g_Volume0_Tag_LBA", "0 0 0 0 0 0 0 0");
                Helper.SetDevice(2, "g_Port1_Status", "0");
                form.Timer_Monitor_Tick(null, null);

                Assert.Equal("Normal", Helper.Text(form, "Label_SystemStatus"));
                Assert.Contains("SATA_Rebuild_Finish", Helper.Log(Enclosure5000));
            }

            // An enclosure whose model begins with VALROREX is polled as one too.
            Helper.Reset();
            // Unlike the code names above, this model has no "AS " before VALROREX.
            Helper.SetDevice(2, "g_szModel", "VALROREX 5000 RAID1");
            using (Form_Main form = Helper.Start())
            {
                Helper.Menu(form, "MenuNext02").PerformClick();
                form.Timer_Monitor_Tick(null, null);
                Assert.Equal("Normal", Helper.Text(form, "Label_SystemStatus"));
            }
        }
    
        [Fact]
        public void SmartValuesOverTheHealthLimitsAreMarkedAndWarned()
        {
            Helper.Reset();
            // The line below is read as a C5 of 150, above the limit of 100 that the warning
            // names.
            Helper.SetDevice(1, "Attribute=0xC5 ", "0x0032 200 200 150");
            // The enclosure read after it has none of 05, C5 and C6: the pass still runs.
            string devices = File.ReadAllText(Helper.Devices);
            // Only the last drive section, found from its header, loses its 05, C5 and C6 lines.
            int last = devices.LastIndexOf("\n[drive]");
            File.WriteAllText(Helper.Devices, devices.Substring(0, last) + Regex.Replace(devices.Substring(last), @"^Attribute=0x(05|C5|C6) .*\n", "", RegexOptions.Multiline));
            using (Form_Main form = Helper.Start())
            {
                // Row 7 is the C5 attribute; column 5 holds its verdict.
                ListViewItem c5 = Helper.Find<ListView>(form, "ListView_SMART").Items[7];
                Assert.Equal("NG", c5.SubItems[5].Text);
                Assert.Equal(150, Global.HealthSMARTlist[0].C5);

                form.Timer_Monitor_Tick(null, null);
                Assert.Contains(" - Warring : Physical1_A35001_VALROREX Health Status 'C5' is out of setting range (100)", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                // The 05 value stays inside its limit, so it raises no warning.
                Assert.DoesNotContain("Health Status '05'", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                Assert.Contains("C5_Failed : 150", Helper.Log(Enclosure3500));
            }
        }

        [Fact]
        public void ScanRequestFindsANewDrive()
        {
            Helper.Reset();
            using (Form_Main form = Helper.Start())
            {
                // The shipped file has three drives; this section makes a fourth.
                File.AppendAllText(Helper.Devices, "\n[drive]\nName=Physical3_Samsung SSD 860\ng_szModel=Samsung SSD 860 EVO 500GB\n" +
                    "g_szSerailNumber=S3Z1NB0K\ng_dwTotalSectors1=976773168\nAttribute=0x05 0x0033 100 100 0\nThreshold=0x05 10\n");
                Global.NeedToScan = true;
                form.Timer_Monitor_Tick(null, null);
                // NeedToScan must be cleared and the new drive listed once these two passes have
                // run.
                form.Timer_Monitor_Tick(null, null);

                Assert.False(Global.NeedToScan);
                Assert.Equal(4, Helper.Find<ComboBox>(form, "ComboBox_MainHDD").Items.Count);
                Assert.True(Helper.Find<Label>(form, "Label_HDD04").Visible);
                Assert.Equal("Samsung SSD 860 EVO 500GB", Helper.Menu(form, "MenuNext03").Text);
                Assert.True(Helper.Menu(form, "MenuNext04").Available);
                // The rescan leaves the view on the first enclosure.
                Assert.Equal("AS VALROREX 3500 RAID1", Helper.Text(form, "Label_Title"));

                // A fifth and a sixth drive.
                File.AppendAllText(Helper.Devices, "\n[drive]\nName=Physical4_ST2000DM008\ng_szModel=ST2000DM008-2FR102\ng_szSerailNumber=ZFL1X92Q\n" +
                    "\n[drive]\nName=Physical5_ST1000DM010\ng_szModel=ST1000DM010-2EP102\ng_szSerailNumber=Z9A3TXKA\n");
                Global.NeedToScan = true;
                form.Timer_Monitor_Tick(null, null);
                form.Timer_Monitor_Tick(null, null);
                // The combo box keeps growing past four entries.
                Assert.Equal(6, Helper.Find<ComboBox>(form, "ComboBox_MainHDD").Items.Count);
            }
        }
    }
}
