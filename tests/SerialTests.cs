/*
 * Exercises the RS232 link between the main window and the Enclosure objects the tests create: the
 * serial-port dialog, the connect-COM-port dialog and a port remembered in the INI at start. Each
 * test resets shared state with Helper.Reset, opens Form_Main with Helper.Start and calls
 * Timer_Monitor_Tick itself, so every monitoring pass happens exactly where the test places it.
 * Dialog reactions are registered with Helper.WhenShown before the click that opens the dialog.
 * Nested registrations answer the message boxes that successive Connect clicks raise. Results are
 * read from labels, the event box, Global lists, the INI file and the per-device log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuataRen.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// Shared with Enclosure, so the port names the tests select and compare agree with it.
        /// </summary>
        const string Port = Enclosure.Port;
        // A port that is listed when a dialog opens and unplugged before Connect is pressed.
        const string GonePort = "/dev/ttyUSB8";
        /// <summary>
        /// The model text and serial number are joined by a dash; log names and LastRS232List
        /// entries use the whole string, and the startup test shows the part after the dash as the
        /// serial number.
        /// </summary>
        const string Enclosure3500 = "AS VALROREX 3500 RAID1-A35F0012345678";
        const string Enclosure5000 = "AS VALROREX 5000 RAID1-A50F0087654321";

        [Fact]
        public void SerialPortDialogConnectsEnclosureAndItsEventsAreShown()
        {
            Helper.Reset();
            // Built before the window starts so its port is listed when the dialog fills; it is
            // disposed inside the dialog, making the port vanish between listing and connecting.
            Enclosure gone = new Enclosure(GonePort);
            using (Enclosure enclosure = new Enclosure())
            using (Form_Main form = Helper.Start())
            {
                // A first pass fills WannaConnectList over SATA; without it the TrueForAll checks
                // below would pass trivially, since TrueForAll is true on an empty list.
                form.Timer_Monitor_Tick(null, null);
                // Nullable so that Assert.True fails on null if a handler never ran.
                bool? released = null, refused = null;
                Helper.WhenShown<Form_SerialPort>(dialog =>
                {
                    Helper.Find<ComboBox>(dialog, "ComboBox_COMport01").SelectedItem = Port;
                    // The second box names the port about to vanish, so Connect meets one working
                    // and one missing port.
                    Helper.Find<ComboBox>(dialog, "ComboBox_COMport02").SelectedItem = GonePort;
                    gone.Dispose();
                    Helper.WhenShown<Form>(failure =>
                    {
                        // After the failed connect, no port may stay open and no enclosure may
                        // have left SATA; a partial connect would leave the first port open.
                        released = !Global.SerialPortReferenceList.Any(x => x.IsOpen) && Global.WannaConnectList.TrueForAll(x => x.TransferMode == "SATA");
                        failure.Close();
                        // Both boxes now name the same port, which the next Connect is expected to
                        // refuse.
                        Helper.Find<ComboBox>(dialog, "ComboBox_COMport02").SelectedItem = Port;
                        Helper.WhenShown<Form>(message =>
                        {
                            // The refusal must come before anything opens: no open port and an
                            // empty ConnectCOMportList.
                            refused = !Global.SerialPortReferenceList.Any(x => x.IsOpen) && Global.ConnectCOMportList.Count == 0 && Global.WannaConnectList.TrueForAll(x => x.TransferMode == "SATA");
                            message.Close();
                            // With the second box emptied, only the working port is requested, and
                            // this Connect is the one that succeeds.
                            Helper.Find<ComboBox>(dialog, "ComboBox_COMport02").SelectedItem = "";
                            Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                        });
                        Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                    });
                    // The first click; the handlers above then run in the order failure, refusal,
                    // final connect, each registering the next before its own click.
                    Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                });
                // The assertions rely on the whole chain having run by the time this call returns;
                // the following pass reads the enclosure over RS232.
                Helper.Menu(form, "MenuItem_SerialPort").PerformClick();
                form.Timer_Monitor_Tick(null, null);

                Assert.True(released);
                Assert.True(refused);
                Assert.Equal("RS232", Helper.Text(form, "Label_TransferMode"));
                Assert.Equal(Port, Helper.Text(form, "Label_SerialPortStatus"));
                Assert.Equal("38℃", Helper.Text(form, "Label_Temperature"));
                Assert.Equal("1125 RPM", Helper.Text(form, "Label_Fan"));
                Assert.Equal("WDC WD5000AAKX-00ERMA0", Helper.Text(form, "Label_PriHDD"));
                Assert.Equal("465 GB / 976773168", Global.combine_hdd_info[1].RAID_System_Capacity);
                // The successful connect is saved as the code name followed by the port, the same
                // layout the third test feeds back in at start.
                Assert.Contains("<LastRS232List>\n" + Enclosure3500 + "\n" + Port + "\n", File.ReadAllText(Sub_WRconfig.INI_FILE));

                // Each message sent by the enclosure needs one pass to reach both the event box
                // and the enclosure's log.
                enclosure.Send("DX");
                form.Timer_Monitor_Tick(null, null);
                Assert.Contains("VALROREX 35 (23456) Detect Pri disk has been removed", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                Assert.Contains("RS232_HDD_Remove : Pri Disk", Helper.Log(Enclosure3500));

                // The assertions expect a rebuild from Pri to Sec at 45%, with the log keeping the
                // three-digit 045 as sent.
                enclosure.Send("RXY045");
                form.Timer_Monitor_Tick(null, null);
                Assert.Contains("VALROREX 35 (23456)  Rebuilding : Pri → Sec , 45%", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                Assert.Contains("RS232_Pri->Sec : 045%", Helper.Log(Enclosure3500));

                enclosure.Send("RebuildIsComplete");
                form.Timer_Monitor_Tick(null, null);
                Assert.Contains("VALROREX 35 (23456) Rebuild is complete", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
                // Completion must not bring a disk-removed message into the event box.
                Assert.DoesNotContain("one disk has been removed", Helper.Find<RichTextBox>(form, "RichTextBox_Event").Text);
            }
        }

        [Fact]
        public void ConnectComPortPutsTheShownSataEnclosureOnThatPort()
        {
            Helper.Reset();
            // The SATA data gives this enclosure 30 while the serial link reports 38, so the 38℃
            // checked below shows that the reading comes over RS232.
            Helper.SetDevice(1, "CurrentTemp", "30");
            Enclosure gone = new Enclosure(GonePort);
            using (new Enclosure())
            using (Form_Main form = Helper.Start())
            {
                form.Timer_Monitor_Tick(null, null);
                bool refused = false, kept = false;
                Helper.WhenShown<Form_ConnectComPort>(dialog =>
                {
                    Helper.WhenShown<Form>(message =>
                    {
                        // Connect with nothing selected must show this prompt and leave every
                        // entry on SATA.
                        refused = Helper.Says(message, "Select a COM Port Please") && Global.WannaConnectList.TrueForAll(x => x.TransferMode == "SATA");
                        message.Close();
                        // The vanished port is still listed because the list was filled before the
                        // dispose on the next line.
                        Helper.Find<ListView>(dialog, "ListView_ComPort").Items.Cast<ListViewItem>().First(x => x.Text == GonePort).Selected = true;
                        gone.Dispose();
                        Helper.WhenShown<Form>(failure =>
                        {
                            // The enclosure keeps its SATA entry, and no entry is assigned to the
                            // missing port.
                            kept = Global.WannaConnectList.Exists(x => x.CodeName == Enclosure3500 && x.TransferMode == "SATA") && !Global.WannaConnectList.Exists(x => x.COMPort == GonePort);
                            failure.Close();
                        });
                        Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                    });
                    Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                });
                Helper.Menu(form, "MenuItem_ConnectComPort").PerformClick();
                Assert.True(refused);
                Assert.True(kept);

                Helper.WhenShown<Form_ConnectComPort>(dialog =>
                {
                    Helper.Find<ListView>(dialog, "ListView_ComPort").Items.Cast<ListViewItem>().First(x => x.Text == Port).Selected = true;
                    Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                });
                Helper.Menu(form, "MenuItem_ConnectComPort").PerformClick();
                // Three passes check that the RS232 state holds after the first pass.
                for (int pass = 0; pass < 3; pass++)
                {
                    form.Timer_Monitor_Tick(null, null);
                    Assert.Equal("RS232", Helper.Text(form, "Label_TransferMode"));
                    Assert.Equal(Port, Helper.Text(form, "Label_SerialPortStatus"));
                    Assert.Equal("38℃", Helper.Text(form, "Label_Temperature"));
                }
                // Connecting must not add a second entry for the same enclosure.
                Assert.Single(Global.WannaConnectList, x => x.CodeName == Enclosure3500);

                bool duplicated = false;
                Helper.WhenShown<Form_ConnectComPort>(dialog =>
                {
                    Helper.WhenShown<Form>(message =>
                    {
                        duplicated = Helper.Says(message, "The COM Port already connected");
                        message.Close();
                        // The dialog is closed from here because no further Connect follows.
                        dialog.Close();
                    });
                    Helper.Find<ListView>(dialog, "ListView_ComPort").Items.Cast<ListViewItem>().First(x => x.Text == Port).Selected = true;
                    Helper.Find<Button>(dialog, "Button_Connect").PerformClick();
                });
                Helper.Menu(form, "MenuItem_ConnectComPort").PerformClick();
                Assert.True(duplicated);
            }
        }

        [Fact]
        public void RememberedPortConnectsAtStartFallsBackToSataAndReconnects()
        {
            // Uses the layout the first test checks in the INI: the code name, then the port.
            string settings = "<LastRS232List>\n" + Enclosure5000 + "\n" + Port + "\n</LastRS232List>\n";
            Helper.Reset(settings);
            // Not in a using block because it is disposed and replaced partway through.
            Enclosure enclosure = new Enclosure();
            using (Form_Main form = Helper.Start())
            {
                // Selects the second drive, the remembered 5000 enclosure, so the labels show its
                // state.
                Helper.Menu(form, "MenuNext02").PerformClick();
                form.Timer_Monitor_Tick(null, null);
                Assert.Equal("RS232", Helper.Text(form, "Label_TransferMode"));
                // The start alone connected the remembered port, with no dialog.
                Assert.Contains("AutoActiveRS232 : AS VALROREX 5000 RAID1 , " + Port, Helper.Log(Enclosure5000));

                // With the enclosure gone, the next pass must fall back to SATA and log the
                // missing reply.
                enclosure.Dispose();
                form.Timer_Monitor_Tick(null, null);
                Assert.Equal("SATA", Helper.Text(form, "Label_TransferMode"));
                Assert.Contains("RS232_NoRespond", Helper.Log(Enclosure5000));

                // A new enclosure on the same port is picked up again on the next pass.
                enclosure = new Enclosure();
                form.Timer_Monitor_Tick(null, null);
                Assert.Equal("RS232", Helper.Text(form, "Label_TransferMode"));
                Assert.Contains("ReconnectOK", Helper.Log(Enclosure5000));
            }

            // A restart beside the same enclosure: the program's ports close with it.
            Global.SerialPortReferenceList.ForEach(x => x.Close());
            // The same settings, so the second start auto-connects again.
            Helper.Reset(settings);
            using (Form_Main form = Helper.Start())
            {
                Helper.Menu(form, "MenuNext02").PerformClick();
                form.Timer_Monitor_Tick(null, null);
                Assert.Equal("RS232", Helper.Text(form, "Label_TransferMode"));

                // The enclosure is unplugged: after the rescan its entry names no drive, and the
                // reconnect pass goes on.
                Helper.Menu(form, "MenuNext01").PerformClick();
                enclosure.Dispose();
                form.Timer_Monitor_Tick(null, null);
                string devices = File.ReadAllText(Helper.Devices);
                // Cuts the device file before its last [drive] section, so the rescan finds one
                // drive fewer.
                File.WriteAllText(Helper.Devices, devices.Substring(0, devices.LastIndexOf("[drive]")));
                // Forces the rescan on the next pass.
                Global.NeedToScan = true;
                form.Timer_Monitor_Tick(null, null);
                form.Timer_Monitor_Tick(null, null);
                // Three drives at start, minus the one removed from the file.
                Assert.Equal(2, Helper.Find<ComboBox>(form, "ComboBox_MainHDD").Items.Count);
            }
        }
    }
}
