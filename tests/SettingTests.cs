/*
 * Drives the settings dialogs from their menu items and checks what is saved. Each test writes an
 * INI through Helper.Reset, starts Form_Main and acts in a dialog through Helper.WhenShown. It
 * then reads the result back, either from the INI text or by clearing a Global list and calling
 * Sub_WRconfig.ReadInI. The alarm mail test runs one monitoring pass against a local SMTP server
 * and counts the delivered files in MailDir.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuataRen.Tests
{
    public class SettingTests
    {
        // The local SMTP server that .ci/run starts (README: "Alarm mails").
        const string MailDir = "/tmp/quataren-mail/new";

        [Fact]
        public void TemperatureAlarmMailsEachRecipient()
        {
            // One sender, two recipients and the mail switch on; the device temperature of 61 set
            // below is expected to fall outside these alarm limits.
            Helper.Reset("<SMTPhost>\n127.0.0.1\n</SMTPhost>\n<SMTPort>\n8025\n</SMTPort>\n<SMTPaccount>\nmonitor@localhost\n</SMTPaccount>\n" +
                "<SMTPnotificationList>\nadmin@localhost\nstorage@localhost\n</SMTPnotificationList>\n<AlarMailSwitch>\nOn\n</AlarMailSwitch>\n" +
                "<AlarmSettingList>\n10\n50\n1000\n10\n50\n1000\n</AlarmSettingList>\n");
            // Old mail files are removed so the count below covers only this pass.
            foreach (string old in Directory.GetFiles(MailDir))
                File.Delete(old);
            Helper.SetDevice(1, "CurrentTemp", "61");
            using (Form_Main form = Helper.Start())
            {
                form.Timer_Monitor_Tick(null, null);

                string[] mails = Directory.GetFiles(MailDir).Select(File.ReadAllText).ToArray();
                // Two files for two recipients: one mail per address.
                Assert.Equal(2, mails.Length);
                Assert.Contains(mails, x => x.Contains("To: admin@localhost"));
                Assert.Contains(mails, x => x.Contains("To: storage@localhost"));
                Assert.All(mails, x => Assert.Contains("Subject: VALROREX Alarm(", x));
                Assert.All(mails, x => Assert.Contains("Detect AS VALROREX 3500 RAID1-A35F0012345678 current temperature is out of range .", x));

                // A server that cannot be reached leaves a line for the event box instead of stopping the pass.
                Global.SMTPort = 1;
                // Called directly, outside any monitoring pass, with the two recipients still
                // listed.
                new Form_Email().SMTPmail("subject", "body");
                // The assertion expects two event lines starting with " - " and no exception out
                // of SMTPmail.
                Assert.Equal(2, Global.CatchList.Count(x => x.StartsWith(" - ")));
            }
        }

        [Fact]
        public void EmailDialogFromTheMenuSavesAndIsReadBack()
        {
            Helper.Reset("<SMTPhost>\nmail.example.local\n</SMTPhost>\n");
            using (Form_Main form = Helper.Start())
            {
                string shownHost = null;
                Helper.WhenShown<Form_Email>(dialog =>
                {
                    // Read before editing, to show that the dialog is filled from the saved
                    // settings.
                    shownHost = Helper.Text(dialog, "TextBox_SMTPhost");
                    Helper.Find<TextBox>(dialog, "TextBox_SMTPhost").Text = "127.0.0.1";
                    Helper.Find<NumericUpDown>(dialog, "NumericUpDown_SMTPort").Value = 2525;
                    // Spaces around a separator and a trailing separator must still yield exactly
                    // the two addresses checked below, with no empty entry.
                    Helper.Find<TextBox>(dialog, "TextBox_Notifications").Text = "a@localhost ; b@localhost;";
                    Helper.Find<CheckBox>(dialog, "CheckBox_AlarMail").Checked = true;
                    Helper.Find<Button>(dialog, "Button_Set").PerformClick();
                });
                Helper.Menu(form, "MenuItem_Email").PerformClick();
                Assert.Equal("mail.example.local", shownHost);
            }

            // Cleared so the comparison sees only what ReadInI loads, not the list left by the
            // dialog.
            Global.SMTPnotificationList.Clear();
            new Sub_WRconfig().ReadInI();
            Assert.Equal("127.0.0.1", Global.SMTPhost);
            Assert.Equal(2525, Global.SMTPort);
            Assert.Equal(new[] { "a@localhost", "b@localhost" }, Global.SMTPnotificationList);
            Assert.Equal("On", Global.AlarMailSwitch);
        }
    
        [Fact]
        public void HealthSettingDialogSavesALimitThatIsReadBack()
        {
            // Two entries of Zero5, C5, C6; the first is the one in use.
            Helper.Reset("<HealthSettingList>\n50\n60\n70\n1\n2\n3\n</HealthSettingList>\n");
            using (Form_Main form = Helper.Start())
            {
                decimal shown = 0;
                Helper.WhenShown<Form_HealthSetting>(dialog =>
                {
                    // Entry 0 holds 50, 60, 70, so its C5 is 60.
                    shown = Helper.Find<NumericUpDown>(dialog, "NumericUpDown_HealthC5_01").Value;
                    Helper.Find<NumericUpDown>(dialog, "NumericUpDown_HealthC5_01").Value = 200;
                    Helper.Find<Button>(dialog, "Button_Set").PerformClick();
                });
                Helper.Menu(form, "MenuItem_HealthSetting").PerformClick();
                Assert.Equal(60, shown);
            }

            // Cleared for the same reason, so index 0 is the first entry read from the INI.
            Global.HealthSettingList.Clear();
            new Sub_WRconfig().ReadInI();
            Assert.Equal(200, Global.HealthSettingList[0].C5);
        }

        [Fact]
        public void LogInformationDialogKeepsAClearedAlarmOutOfTheEventBox()
        {
            Helper.Reset("<AlarmSettingList>\n10\n50\n1000\n10\n50\n1000\n</AlarmSettingList>\n");
            Helper.SetDevice(1, "CurrentTemp", "61");
            using (Form_Main form = Helper.Start())
            {
                Helper.WhenShown<Form_Loginfchoose>(dialog =>
                {
                    // Turning off temperature reporting should hide the alarm from the event box
                    // only.
                    Helper.Find<CheckBox>(dialog, "checkBox_Temperature").Checked = false;
                    Helper.Find<Button>(dialog, "button1").PerformClick();
                });
                Helper.Menu(form, "MenuItem_LogInfo").PerformClick();
                form.Timer_Monitor_Tick(null, null);

                // One of the five saved switches is off after the change.
                Assert.Contains("<Loginfo>\non\non\non\noff\non\n", File.ReadAllText(Sub_WRconfig.INI_FILE));
                Assert.DoesNotContain("current temperature is out of range", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                // The log still records the out-of-range reading of 61.
                Assert.Contains("Temp_Failed : 61", Helper.Log("AS VALROREX 3500 RAID1-A35F0012345678"));
            }
        }

        [Fact]
        public void AlwaysActiveIsSavedAndCheckedAtTheNextStart()
        {
            Helper.Reset();
            using (Form_Main form = Helper.Start())
            {
                // The click toggles the setting and saves it at once.
                Helper.Menu(form, "MenuItem_AlwaysActive").PerformClick();
                Assert.Equal("On", Global.AlwaysActive);
            }
            // The saved INI is passed back, so the next start reads what the first one wrote.
            Helper.Reset(File.ReadAllText(Sub_WRconfig.INI_FILE));
            using (Form_Main form = Helper.Start())
            {
                Assert.True(Helper.Menu(form, "MenuItem_AlwaysActive").Checked);
                // A second click toggles it back and rewrites the INI with Off.
                Helper.Menu(form, "MenuItem_AlwaysActive").PerformClick();
                Assert.Contains("<AlwaysActive>\nOff\n", File.ReadAllText(Sub_WRconfig.INI_FILE));
            }
        }
    }
}
