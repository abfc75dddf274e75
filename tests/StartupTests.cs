/*
 * Checks what a start shows after the drive scan, what choosing a drive from its menu item shows,
 * and how Sub_DefaultUI.SetUI nests the panels. Tests in all classes share Global lists and files.
 * The assembly attribute turns off parallel runs so one test's Reset cannot disturb another.
 */
using AJBauer;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuataRen.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartUpScansDrivesAndShowsTheFirstEnclosure()
        {
            Helper.Reset();
            using (Form_Main form = Helper.Start())
            {
                // Three drives are found: two enclosures and one plain disk.
                Assert.Equal(3, Helper.Find<ComboBox>(form, "ComboBox_MainHDD").Items.Count);
                Assert.Equal("1_A3500100", Helper.Text(form, "Label_HDD01"));
                Assert.Equal("2_A5000100", Helper.Text(form, "Label_HDD02"));
                // The plain disk gets a generic label, and nothing is shown for a fourth slot.
                Assert.Equal("HDD", Helper.Text(form, "Label_HDD03"));
                Assert.False(Helper.Find<PictureBox>(form, "PictureBox_HDD04").Visible);
                Assert.Equal(new[] { "AS VALROREX 3500 RAID1", "AS VALROREX 5000 RAID1", "WDC WD10EZEX-08WN4A0" },
                    new[] { "MenuNext01", "MenuNext02", "MenuNext03" }.Select(x => Helper.Menu(form, x).Text));
                Assert.False(Helper.Menu(form, "MenuNext04").Available);
                // A start with these drives raises no message box.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x is frm_messagebox);

                Assert.Equal("AS VALROREX 3500 RAID1", Helper.Text(form, "Label_Title"));
                Assert.Equal("A35F0012345678", Helper.Text(form, "Label_SerialNumber"));
                ListView smart = Helper.Find<ListView>(form, "ListView_SMART");
                Assert.Equal(9, smart.Items.Count);
                // Row 7 is the C5 attribute, expected to read OK.
                Assert.Equal(new[] { "C5", "Current Pending Sector Count", "200", "0", "0", "OK" },
                    smart.Items[7].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text));
                Assert.Contains(Helper.Find<ListView>(form, "ListView_DeviceInfo").Items.Cast<ListViewItem>(),
                    x => x.Text == "Model Number" && x.SubItems[1].Text.StartsWith("AS VALROREX 3500 RAID1"));
                Assert.Equal(100, Helper.Find<AGauge>(form, "aGauge_Health").Value);
                // The System log lists the drives by physical index, in scan order.
                Assert.Contains("Scan_Disk : Physical0_WDC WD10EZEX-08W , Physical1_A35001_VALROREX , Physical2_A50001_VALROREX", Helper.Log("System"));
            }

            // The panels are moved onto the background whatever their order on the window.
            using (Form host = new Form())
            {
                PictureBox background = new PictureBox() { Name = "PictureBox_Background" };
                Panel tmp = new Panel() { Name = "Panel_Tmp02" }, device = new Panel() { Name = "Panel_ShowDevice" }, data = new Panel() { Name = "Panel_ShowData" };
                // The background is added last, so the order on the window does not match the
                // nesting that is wanted.
                host.Controls.AddRange(new Control[] { tmp, device, data, background });
                new Sub_DefaultUI().SetUI(new TabPage(), host, background, device, tmp, data);
                // Expected nesting: tmp on the background, and the device and data panels on tmp.
                Assert.Equal(new Control[] { background, tmp, tmp }, new[] { tmp.Parent, device.Parent, data.Parent });
            }
        }

        [Fact]
        public void MenuItemShowsThatDrive()
        {
            Helper.Reset();
            using (Form_Main form = Helper.Start())
            {
                // Choosing the third menu item shows the plain disk.
                Helper.Menu(form, "MenuNext03").PerformClick();

                Assert.Equal("WDC WD10EZEX-08WN4A0", Helper.Text(form, "Label_Title"));
                Assert.Equal("931 GB", Helper.Text(form, "Label_Capacity"));
                Assert.Equal("SATA", Helper.Text(form, "Label_TransferMode"));
                Assert.Equal("3", Helper.Text(form, "TextBox_PIOmode"));
                Assert.Equal(0, Helper.Find<AGauge>(form, "aGauge_Temperature").Value);
                Assert.Equal(0, Global.OriginalSelectNumber);
                // The chosen drive's label is expected in Aqua.
                Assert.Equal(System.Drawing.Color.Aqua, Helper.Find<Label>(form, "Label_HDD03").ForeColor);
            }
        }
    }
}
