/*
 * Finds and probes serial links to the devices listed in Global.WannaConnectList, which every
 * method here reads and rewrites together with the Global port and info lists. ActiveCheck
 * rebuilds entries from the previous RS232 list, binds them to SerialPortReferenceList slots in
 * order, sets parity by model and opens them, then calls CheckStar. CheckStar sends the "**"
 * command on every bound port and, from Global.StarFail read after each send, marks each entry
 * RS232 or SATA. ReConnectPort tries free system ports for SATA entries and swaps successful ones
 * in as RS232 entries, while CheckStar3Times probes the first three entries and drops the first
 * that fails.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_CheckCOMport
    {
        /// <summary>
        /// Each instance holds its own helpers: sub_SendCommand sends every probe, and
        /// sub_GetInfo.SelectHDDnumber supplies the value compared with an entry's ReadSequence.
        /// </summary>
        Sub_SendCommand        sub_SendCommand = new Sub_SendCommand();
        Sub_SerialRead         sub_SerialRead = new Sub_SerialRead();
        Sub_GetInfo            sub_GetInfo = new Sub_GetInfo();

        /// <summary>
        /// Gives SATA entries of WannaConnectList a second try over RS232. Each matched entry gets
        /// its reference port's parity set from the code name and is then tried on every system
        /// port not already claimed, in sorted name order. A port that answers is taken out of the
        /// free list so no later device can claim it, and the new RS232 SettingPort replaces the
        /// entry with the same CodeName at its position. Exception messages go to Global.CatchList
        /// unless richTextBox already shows them.
        /// </summary>
        public void ReConnectPort(RichTextBox richTextBox)
        {
            bool lineCoding;    //檢測波特率越動用

            // Collects the devices that answered. It is applied to WannaConnectList only after all
            // entries are tried, so the outer loop's indices stay valid while it runs.
            List<SettingPort> serialPort232 = new List<SettingPort>();
            //將系統目前的COMPORTS放入COMList
            List<string> SysRS232List = new List<string>(SerialPort.GetPortNames());
            //宣告新的list，存放已取得的COM
            List<string> keepGetPortNames = new List<string>();
            //COM小到大排序
            SysRS232List.Sort();
            //系統連上的所有COM(已有的)丟入keepGetPortNames
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                // Only names still present in the system list are reserved, so the COMPort of a
                // device that has since disappeared blocks nothing.
                if (SysRS232List.Contains(Global.WannaConnectList[i].COMPort))
                {
                    keepGetPortNames.Add(Global.WannaConnectList[i].COMPort);
                }
            }
            //比較COMList和已連上的COM
            if (keepGetPortNames.Count > 0)
            {
                // After this, SysRS232List holds only unclaimed ports. For example, system ports
                // COM1, COM3 and COM4 with COM3 in use leave COM1 and COM4 to try. The string sort
                // puts COM10 before COM2.
                for (int i = 0; i < keepGetPortNames.Count; i++)
                {
                    //從COMList刪掉已有COM
                    SysRS232List.Remove(keepGetPortNames[i]);
                }
            }
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                // 666 is a placeholder meaning no match. An entry whose read sequence matches no
                // HDD is skipped.
                int indexOfSerialPort = 666;
                //利用SETTING的UART順序，抓其中的一顆serialport準備去嘗試連線
                for (int j = 0; j < Global.AllHDD_SortList.Count; j++)
                {
                    // There is no break, so when several HDDs match, the last index j wins. That
                    // index selects the reference port and the SATValrorexInfoList entry used for
                    // the probe.
                    if (Global.WannaConnectList[i].ReadSequence == sub_GetInfo.SelectHDDnumber(Global.AllHDD_SortList[j]))
                    {
                        indexOfSerialPort = j;
                    }
                }

                // Only SATA entries with a matching HDD are retried. RS232 entries and unmatched
                // ones stay as they are.
                if (Global.WannaConnectList[i].TransferMode == "SATA" && indexOfSerialPort != 666)
                {
                    // Stays false for code names of neither family, and then no port is tried for
                    // this entry.
                    lineCoding = false;

                    //鎖定M300或35設定
                    if (Global.WannaConnectList[i].CodeName.IndexOf("M300") >= 0 || Global.WannaConnectList[i].CodeName.IndexOf("3500") >= 0)
                    {
                        Global.SerialPortReferenceList[indexOfSerialPort].Parity = Parity.None;
                        lineCoding = true;
                    }
                    //鎖定5K或M500設定
                    else if (Global.WannaConnectList[i].CodeName.IndexOf("5000") >= 0 || Global.WannaConnectList[i].CodeName.IndexOf("5200") >= 0 || Global.WannaConnectList[i].CodeName.IndexOf("M500") >= 0)
                    {
                        Global.SerialPortReferenceList[indexOfSerialPort].Parity = Parity.Odd;
                        lineCoding = true;
                    }

                    if (lineCoding)
                    {
                        try
                        {
                            //sportPort寫入port名稱後，開啟port
                            for (int j = 0; j < SysRS232List.Count; j++)
                            {
                                // Closing first matters because SerialPort throws
                                // InvalidOperationException when PortName is set on an open port.
                                Global.SerialPortReferenceList[indexOfSerialPort].Close();
                                Global.SerialPortReferenceList[indexOfSerialPort].PortName = SysRS232List[j];
                                Global.SerialPortReferenceList[indexOfSerialPort].Open();
                                System.Threading.Thread.Sleep(200);
                                sub_SendCommand.SendCommand("**", Global.SerialPortReferenceList[indexOfSerialPort], 500, Global.SATValrorexInfoList[indexOfSerialPort].ReadSequence);
                                // A false StarFail after the send counts as an answer on this
                                // port.
                                if (Global.StarFail == false)
                                {
                                    // The code name must contain '-'. With none, IndexOf returns
                                    // -1, Substring throws, and the catch ends this device's
                                    // attempts.
                                    int index2 = Global.SATValrorexInfoList[i].CodeName.IndexOf("-");
                                    string codeNameKeep = Global.SATValrorexInfoList[i].CodeName.Substring(0, index2);
                                    serialPort232.Add(new SettingPort
                                    {
                                        DeviceModel = Global.WannaConnectList[i].DeviceModel,
                                        CodeName = Global.WannaConnectList[i].CodeName,
                                        ReadSequence = Global.WannaConnectList[i].ReadSequence,
                                        ObjectPort = Global.SerialPortReferenceList[indexOfSerialPort],
                                        COMPort = Global.SerialPortReferenceList[indexOfSerialPort].PortName,
                                        //兩者之後會用到來鑑定有無fail
                                        TransferMode = "RS232"

                                    });

                                    // Removing index j during the loop works only because the loop
                                    // breaks right after it.
                                    SysRS232List.RemoveAt(j);
                                    Sub_Log.WriteLog(Global.WannaConnectList[i].CodeName, Global.WannaConnectList[i].ReadSequence, "621", "ReconnectOK : "
                                                                    + Global.WannaConnectList[i].DeviceModel + " , " + Global.WannaConnectList[i].COMPort);
                                    break;
                                }
                                // With no answer, the port is closed again and StarFail is reset
                                // before the next name is tried.
                                Global.SerialPortReferenceList[indexOfSerialPort].Close();
                                //之後再把它開啟進行數值監控
                                Global.StarFail = false;
                            }
                            // Runs after a successful break as well, so StarFail is left true
                            // however the loop ended.
                            Global.StarFail = true;
                        }
                        catch (Exception ex)
                        {
                            Global.StarFail = true;
                            // A message is recorded once, as " - " plus the message plus CRLF, and
                            // is skipped if the text box already contains it.
                            if (!Global.CatchList.Contains(" - " + ex.Message + "\r\n") && richTextBox.Text.IndexOf(ex.Message) < 0)
                            {
                                Global.CatchList.Add(" - " + ex.Message + "\r\n");
                            }
                            // One exception stops the attempts for this device only; the remaining
                            // devices are still tried.
                            continue;
                        }
                    }
                }
            }
            if (serialPort232.Count > 0)
            {
                for (int i = 0; i < serialPort232.Count; i++)
                {
                    // Replacement keeps list order: RemoveAt and Insert at the same j put the
                    // RS232 entry where the SATA one was. Every entry sharing the code name is
                    // replaced.
                    for (int j = 0; j < Global.WannaConnectList.Count; j++)
                        if (serialPort232[i].CodeName == Global.WannaConnectList[j].CodeName)
                        {
                            Global.WannaConnectList.RemoveAt(j);
                            Global.WannaConnectList.Insert(j, serialPort232[i]);
                        }
                }

            }
        }

        /// <summary>
        /// Appends an RS232 entry for every code name found in both SATAllinfoList and
        /// LastRS232List. Matches take SerialPortReferenceList slots in order, the first match slot
        /// 0 and the second slot 1, so that list needs at least as many ports as matches.
        /// DeviceModel is the code name before its first '-', which must be present; "AB-12" gives
        /// "AB". Existing WannaConnectList entries are kept.
        /// </summary>
        public void ActiveCheck()
        {
            int comPortTimes = 0;

            for (int i = 0; i < Global.SATAllinfoList.Count; i++)
            {
                for (int j = 0; j < Global.LastRS232List.Count; j++)
                {
                    //取出上一個Portlist中的數值，且與所有ARAID型號比較；抓取卡機內的ARAID型號
                    if (Global.SATAllinfoList[i].CodeName == Global.LastRS232List[j].CodeName)
                    {
                        int index = Global.LastRS232List[j].CodeName.IndexOf("-");
                        SerialPort port = Global.SerialPortReferenceList[comPortTimes];
                        string sPort = Global.LastRS232List[j].COMPort;
                        string transferMode = "RS232";

                        Global.WannaConnectList.Add(new SettingPort
                        {
                            DeviceModel = Global.LastRS232List[j].CodeName.Substring(0, index),
                            TransferMode = transferMode,
                            COMPort = sPort,
                            ObjectPort = port,
                            ReadSequence = Global.SATAllinfoList[i].ReadSequence,
                            CodeName = Global.LastRS232List[j].CodeName,
                            SearchingPri = false,
                            SearchingSec = false
                        });
                        Global.SerialPortReferenceList[comPortTimes].PortName = sPort;
                        comPortTimes++;
                    }
                }
            }

            // Every entry with a non-empty COMPort gets its port name, a parity chosen from
            // DeviceModel, and is opened. This includes entries added before this call. The ports
            // must be closed on entry, since setting PortName or calling Open on an open
            // SerialPort throws. Nothing here catches that, so the exception reaches the caller
            // and CheckStar is skipped.
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                if (Global.WannaConnectList[i].COMPort != "")
                {
                    Global.WannaConnectList[i].ObjectPort.PortName = Global.WannaConnectList[i].COMPort;

                    // A model of neither family keeps whatever parity the port already had.
                    if (Global.WannaConnectList[i].DeviceModel.IndexOf("M300") >= 0 || Global.WannaConnectList[i].DeviceModel.IndexOf("3500") >= 0)
                    {
                        Global.WannaConnectList[i].ObjectPort.Parity = Parity.None;
                    }
                    else if (Global.WannaConnectList[i].DeviceModel.IndexOf("5000") >= 0 || Global.WannaConnectList[i].DeviceModel.IndexOf("5200") >= 0 || Global.WannaConnectList[i].DeviceModel.IndexOf("M500") >= 0)
                    {
                        Global.WannaConnectList[i].ObjectPort.Parity = Parity.Odd;
                    }
                    Global.WannaConnectList[i].ObjectPort.Open();
                }
            }

            CheckStar();
        }

        /// <summary>
        /// 檢查是否有通訊正常之COM口
        /// </summary>
        public void CheckStar()
        {
            // Reopens every bound port that is closed, so the probes below can run after earlier
            // closes.
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                if (Global.WannaConnectList[i].ObjectPort != null)
                {
                    if (Global.WannaConnectList[i].ObjectPort.IsOpen == false)
                    {
                        Global.WannaConnectList[i].ObjectPort.Open();
                    }
                }
            }


            if (Global.WannaConnectList.Count > 0)
            {
                for (int i = 0; i < Global.WannaConnectList.Count; i++)
                {
                    if (Global.WannaConnectList[i].ObjectPort != null)
                    {
                        // No failure marks the entry RS232 and logs 660. A failure marks it SATA
                        // and logs 661, but only when its code name equals ARAIDcodeNameList at
                        // the same index, and that list must then have an element at i. Otherwise
                        // TransferMode is left unchanged.
                        sub_SendCommand.SendCommand("**", Global.WannaConnectList[i].ObjectPort, 500, Global.WannaConnectList[i].ReadSequence);
                        if (Global.StarFail == false)
                        {
                            Global.WannaConnectList[i].TransferMode = "RS232";
                            Sub_Log.WriteLog(Global.WannaConnectList[i].CodeName, Global.WannaConnectList[i].ReadSequence, "660", "AutoActiveRS232 : "
                                                              + Global.WannaConnectList[i].DeviceModel + " , " + Global.WannaConnectList[i].COMPort);
                        }
                        else if ( Global.WannaConnectList[i].CodeName == Global.ARAIDcodeNameList[i])
                        {
                            Global.WannaConnectList[i].TransferMode = "SATA";
                            Sub_Log.WriteLog(Global.WannaConnectList[i].CodeName, Global.WannaConnectList[i].ReadSequence, "661", "AutoActiveSATA : "
                                                              + Global.WannaConnectList[i].DeviceModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Probes the first three entries in order, so WannaConnectList must have at least three,
        /// each with a bound port. At the first failure it closes and unbinds that entry's port,
        /// clears its COMPort and skips the rest. It returns StarFail from the last probe, so true
        /// means one of the three failed.
        /// </summary>
        public bool CheckStar3Times(TextBox textBox, TextBox textBox24)
        {
            for (int i = 0; i < 3; i++)
            {
                sub_SendCommand.SendCommand("**", Global.WannaConnectList[i].ObjectPort, 500, Global.WannaConnectList[i].ReadSequence);
                if (Global.StarFail)
                {
                    Global.WannaConnectList[i].ObjectPort.Close();
                    Global.WannaConnectList[i].ObjectPort = null;
                    Global.WannaConnectList[i].COMPort = "";

                    break;
                }
            }
            return Global.StarFail;
        }
    }
}
