/*
 * Drives the serial links in Global.WannaConnectList: it counts links by transfer mode, polls
 * links still searching for a disk, and collects routine readings. Each command is written to the
 * port, then the calling thread blocks for a pause. The four-argument overload then reads the
 * reply for that link's ReadSequence.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace QuataRen
{
    public class Sub_SendCommand
    {
        /// <summary>
        /// The comparison is exact and case-sensitive, so "rs232" does not count as "RS232".
        /// </summary>
        public int TargetMode(string Mode)
        {
            int count = 0;
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                if (Mode == Global.WannaConnectList[i].TransferMode)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns true as soon as any link is searching on either side. An empty list gives false.
        /// </summary>
        public bool StillInsertEvent()
        {
            bool searching = false;

            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                if (Global.WannaConnectList[i].SearchingPri || Global.WannaConnectList[i].SearchingSec)
                {
                    searching = true;
                    break;
                }
            }

            return searching;
        }

        /// <summary>
        /// Each searching side sends its command, waits 500 ms and reads the reply. The side stops
        /// searching, and NeedToScan is set, only when the stored model text is neither empty nor
        /// exactly "[S] " or "[R] ". Otherwise the side is polled again on the next call.
        /// </summary>
        public void InsertEvent()
        {
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                if (Global.WannaConnectList[i].SearchingPri)
                {
                    SendCommand("HX", Global.WannaConnectList[i].ObjectPort, 500, Global.WannaConnectList[i].ReadSequence);
                    if (Global.combine_hdd_info[Global.WannaConnectList[i].ReadSequence].Model_HDD1 != ""
                        && Global.combine_hdd_info[Global.WannaConnectList[i].ReadSequence].Model_HDD1 != "[S] "
                        && Global.combine_hdd_info[Global.WannaConnectList[i].ReadSequence].Model_HDD1 != "[R] ")
                    {
                        Global.NeedToScan = true;
                        Global.WannaConnectList[i].SearchingPri = false;
                    }
                }

                if (Global.WannaConnectList[i].SearchingSec)
                {
                    SendCommand("HY", Global.WannaConnectList[i].ObjectPort, 500, Global.WannaConnectList[i].ReadSequence);
                    if (Global.combine_hdd_info[Global.WannaConnectList[i].ReadSequence].Model_HDD2 != ""
                        && Global.combine_hdd_info[Global.WannaConnectList[i].ReadSequence].Model_HDD2 != "[S] "
                        && Global.combine_hdd_info[Global.WannaConnectList[i].ReadSequence].Model_HDD2 != "[R] ")
                    {
                        Global.NeedToScan = true;
                        Global.WannaConnectList[i].SearchingSec = false;
                    }
                }
            }
        }

        private Sub_SerialRead sub_SerialRead = new Sub_SerialRead();

        /// <summary>
        /// Does nothing unless some link uses RS232. CycleDataList is cleared once before the
        /// reads. When the first database setting is "On", each link's values are stored right
        /// after its read, and a single 500 ms pause follows all the links.
        /// </summary>
        public void JustReceive()
        {
            if (TargetMode("RS232") > 0)
            {
                Global.CycleDataList.Clear();
                for (int i = 0; i < Global.WannaConnectList.Count; i++)
                {
                    if (Global.WannaConnectList[i].TransferMode == "RS232")
                    {
                        sub_SerialRead.SerialRead(Global.WannaConnectList[i].ObjectPort, Global.WannaConnectList[i].ReadSequence, "JustReceive");
                        if (Global.list_DBsetting[0].Switch == "On")
                        {
                            Sub_Database.DB_CurrentInfo(Global.WannaConnectList[i].ReadSequence);
                        }
                    }
                }

                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Writes the command and blocks for Sleep milliseconds. Nothing is read back.
        /// </summary>
        public void SendCommand(string Command, SerialPort serialPort, Int32 Sleep)
        {
            serialPort.Write(Command);
            Thread.Sleep(Sleep);
        }

        /// <summary>
        /// After the pause, the command text and ReadSequence are passed to SerialRead.
        /// </summary>
        public void SendCommand(string Command, SerialPort serialPort, Int32 Sleep, int ReadSequence)
        {
            serialPort.Write(Command);
            Thread.Sleep(Sleep);
            sub_SerialRead.SerialRead(serialPort, ReadSequence, Command);
        }
    }
}
