/*
 * Loads and saves the program's settings as a plain line-based text file in the user's documents
 * folder. The tag lines are shaped like XML but are matched only as whole lines, never parsed as
 * XML. ReadInI first resets the shared Global settings to built-in defaults, then either creates
 * the file from them through WriteInI or scans it line by line, treating each known opening tag as
 * a cue to read the following line or lines as values. WriteInI rewrites the whole file from the
 * current Global values in a fixed order. Because WriteInI indexes list_DBsetting[0], which
 * ReadInI adds, ReadInI has to run first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace QuataRen
{
    public class Sub_WRconfig
    {
        #region 變數區
        /// <summary>
        /// This path is computed once when the class is first used. SpecialFolder.Personal is the
        /// current user's documents folder, so each Windows user gets a separate file.
        /// </summary>
        public static string INI_FILE = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\VALROREX_Manager_2020.ini";
        /// <summary>
        /// These are the opening tags. WriteInI puts each one on its own line, and ReadInI
        /// recognises a section only when a whole line equals one of these strings, so spaces or
        /// other text on the line stop a match.
        /// </summary>
        public static string XML_S_DBsetting = "<DBsetting>";
        public static string XML_S_LastRS232List = "<LastRS232List>";
        public static string XML_S_HealthSettingList = "<HealthSettingList>";
        public static string XML_S_AlarmSettingList = "<AlarmSettingList>";
        public static string XML_S_ConnectCOMportList = "<ConnectCOMportList>";
        public static string XML_S_SMTPnotificationList = "<SMTPnotificationList>";
        public static string XML_S_ReconnectCycle = "<ReconnectCycle>";
        public static string XML_S_AlwaysActive = "<AlwaysActive>";
        public static string XML_S_BuzzerSwitch = "<BuzzerSwitch>";
        public static string XML_S_RescanTime = "<RescanTime>";
        public static string XML_S_ReceiveTime = "<ReceiveTime>";
        public static string XML_S_AlarMailSwitch = "<AlarMailSwitch>";
        public static string XML_S_AlarmActive = "<AlarmActive>";
        public static string XML_S_COMportMemory = "<COMportMemory>";
        public static string XML_S_SMTPort = "<SMTPort>";
        public static string XML_S_SMTPhost = "<SMTPhost>";
        public static string XML_S_SMTPaccount = "<SMTPaccount>";
        public static string XML_S_SMTPassword = "<SMTPassword>";
        public static string XML_S_SMTPsslSwitch = "<SMTPsslSwitch>";
        public static string XML_S_Loginfo = "<Loginfo>";
        /// <summary>
        /// These are the closing tags. The list and block readers stop at their matching closing
        /// tag. After a single-value setting, the closing tag is read as an ordinary line that
        /// matches no opening tag and is passed over.
        /// </summary>
        public static string XML_E_DBsetting = "</DBsetting>";
        public static string XML_E_LastRS232List = "</LastRS232List>";
        public static string XML_E_HealthSettingList = "</HealthSettingList>";
        public static string XML_E_AlarmSettingList = "</AlarmSettingList>";
        public static string XML_E_ConnectCOMportList = "</ConnectCOMportList>";
        public static string XML_E_SMTPnotificationList = "</SMTPnotificationList>";
        public static string XML_E_ReconnectCycle = "</ReconnectCycle>";
        public static string XML_E_AlwaysActive = "</AlwaysActive>";
        public static string XML_E_BuzzerSwitch = "</BuzzerSwitch>";
        public static string XML_E_RescanTime = "</RescanTime>";
        public static string XML_E_ReceiveTime = "</ReceiveTime>";
        public static string XML_E_AlarMailSwitch = "</AlarMailSwitch>";
        public static string XML_E_AlarmActive = "</AlarmActive>";
        public static string XML_E_COMportMemory = "</COMportMemory>";
        public static string XML_E_SMTPort = "</SMTPort>";
        public static string XML_E_SMTPhost = "</SMTPhost>";
        public static string XML_E_SMTPaccount = "</SMTPaccount>";
        public static string XML_E_SMTPassword = "</SMTPassword>";
        public static string XML_E_SMTPsslSwitch = "</SMTPsslSwitch>";
        public static string XML_E_Loginfo = "</Loginfo>";
        #endregion

        #region 讀取INI內容
        /// <summary>
        /// Defaults are assigned before the file is opened, so any setting missing from the file
        /// keeps its default. Numbers go through Convert.ToInt32, which yields 0 for a null line at
        /// end of file but throws FormatException on non-numeric text. Nothing here catches that
        /// exception, so it leaves ReadInI with only the settings read so far.
        /// </summary>
        public void ReadInI()
        {
            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "1", "Program Active - Version  " + AboutBox.AssemblyVersion.ToString());
            // This entry is appended, not replaced: every call adds one more, and only entry 0 is
            // read or written anywhere below.
            Global.list_DBsetting.Add(new DBsetting
            {
                Switch = "Off",
                LocalName = "",
                DNS = "",
                IP = "",
                Password = "",
                Port = "",
                Username = "",
                DBfolder = ""
            });
            Global.LastRS232List.Clear();//開啟序列埠清單
            // This default is appended without clearing the list. The list is emptied only when
            // the file has a HealthSettingList section, so without one the default sits alongside
            // any earlier entries.
            Global.HealthSettingList.Add(new HealthSetting
            {
                Zero5 = 10,
                C5 = 100,//100度C
                C6 = 1000,//1000=10度C 溫度散熱片
            });
            Global.AlarmSettingList.Clear();
            Global.ConnectCOMportList.Clear();
            Global.SMTPnotificationList.Clear();
            Global.ReconnectCycle = 1;
            Global.SMTPort = 30;//通訊埠
            Global.ReceiveTime = 5000;
            Global.RescanTime = 300000; //多久時間後重掃序列埠
            Global.AlwaysActive = "Off"; //服務一直在工作
            Global.BuzzerSwitch = "On"; //蜂鳴器開關
            Global.AlarMailSwitch = "Off";
            Global.AlarmActive = "On";
            Global.COMportMemory = "Off";
            Global.SMTPsslSwitch = "Off";
            Global.SMTPhost = "10.0.0.6";
            Global.SMTPaccount = "";
            Global.SMTPassword = "";
            // Only the text flags get defaults here. The matching booleans (rebuildInfo, RS232Info
            // and the rest), plus SMART and SMARTPATH, are set only when a Loginfo section is
            // read.
            Global.rebuild = "on";
            Global.RS232 = "on";
            Global.Fan = "on";
            Global.Temperature = "on";
            Global.HDDIR = "on";
            // With no file yet, the defaults above are written out so the next start finds a
            // complete file.
            if (!File.Exists(INI_FILE)) //若INI不存在
            {
                WriteInI();//建立INI
            }
            else //讀取INI
            {
                string ReadString;
                // The using block disposes the reader even if a conversion throws partway through
                // the file.
                using (TextReader TR = File.OpenText(INI_FILE))
                {
                    // Each line is compared against the opening tags. A match consumes the value
                    // lines that follow it; any other line, including closing tags, falls through
                    // and is skipped.
                    while ((ReadString = TR.ReadLine()) != null)
                    {
                        if (ReadString.CompareTo(XML_S_SMTPort) == 0)
                        {
                            // A single-value setting takes exactly the next line as its value,
                            // whatever it holds, without checking that the closing tag follows.
                            Global.SMTPort = Convert.ToInt32(TR.ReadLine());
                        }
                        else if (ReadString.CompareTo(XML_S_ReconnectCycle) == 0)
                        {
                            // ReconnectCycle, RescanTime and ReceiveTime are also logged as soon
                            // as they are read, so the log records the values taken from the file.
                            Global.ReconnectCycle = Convert.ToInt32(TR.ReadLine());
                            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "7", "Active_ReconnectCycle : " + Global.ReconnectCycle.ToString());
                        }
                        else if (ReadString.CompareTo(XML_S_RescanTime) == 0)
                        {
                            Global.RescanTime = Convert.ToInt32(TR.ReadLine());
                            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "4", "Active_ReScanTime : " + Global.RescanTime.ToString());
                        }
                        else if (ReadString.CompareTo(XML_S_ReceiveTime) == 0)
                        {
                            Global.ReceiveTime = Convert.ToInt32(TR.ReadLine());
                            Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "3", "Active_RefalshTime : " + Global.ReceiveTime.ToString());
                        }
                        else if (ReadString.CompareTo(XML_S_AlwaysActive) == 0)
                        {
                            Global.AlwaysActive = TR.ReadLine();//服務一直在工作
                        }
                        else if (ReadString.CompareTo(XML_S_BuzzerSwitch) == 0)
                        {
                            Global.BuzzerSwitch = TR.ReadLine();//蜂鳴器開關
                        }
                        else if (ReadString.CompareTo(XML_S_AlarMailSwitch) == 0)
                        {
                            Global.AlarMailSwitch = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_AlarmActive) == 0)
                        {
                            Global.AlarmActive = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_COMportMemory) == 0)
                        {
                            Global.COMportMemory = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_SMTPsslSwitch) == 0)
                        {
                            Global.SMTPsslSwitch = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_SMTPhost) == 0)
                        {
                            Global.SMTPhost = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_SMTPaccount) == 0)
                        {
                            Global.SMTPaccount = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_SMTPassword) == 0)
                        {
                            Global.SMTPassword = TR.ReadLine();
                        }
                        else if (ReadString.CompareTo(XML_S_ConnectCOMportList) == 0)
                        {
                            // Clearing first means the file's list replaces the defaults rather
                            // than adding to them; the other list sections do the same.
                            Global.ConnectCOMportList.Clear();
                            // Peek returns -1 at end of file, so a section with no closing tag
                            // stops at EOF instead of looping. Every line before the closing tag
                            // becomes one entry, so an entry equal to the closing tag cannot be
                            // stored.
                            while (TR.Peek() > 0)
                            {
                                string R_CodeName = TR.ReadLine();
                                if (R_CodeName == XML_E_ConnectCOMportList)
                                {
                                    break;
                                }
                                else
                                {
                                    Global.ConnectCOMportList.Add(R_CodeName);
                                }
                            }
                        }
                        else if (ReadString.CompareTo(XML_S_SMTPnotificationList) == 0)
                        {
                            Global.SMTPnotificationList.Clear();
                            while (TR.Peek() > 0)
                            {
                                string R_CodeName = TR.ReadLine();
                                if (R_CodeName == XML_E_SMTPnotificationList)
                                {
                                    break;
                                }
                                else
                                {
                                    Global.SMTPnotificationList.Add(R_CodeName);
                                }
                            }
                        }
                        else if (ReadString.CompareTo(XML_S_AlarmSettingList) == 0)
                        {
                            Global.AlarmSettingList.Clear();
                            while (TR.Peek() > 0)
                            {
                                string tempAlarmSetting = TR.ReadLine();
                                if (tempAlarmSetting == XML_E_AlarmSettingList)
                                {
                                    break;
                                }
                                else
                                {
                                    Global.AlarmSettingList.Add(Convert.ToInt32(tempAlarmSetting));
                                }
                            }
                        }
                        else if (ReadString.CompareTo(XML_S_DBsetting) == 0)
                        {
                            // c counts the block's lines and maps them by position to eight
                            // fields, in the order WriteInI writes them: Switch, LocalName, DNS,
                            // IP, Port, Username, Password, DBfolder. Lines past the eighth are
                            // counted but ignored, and a shorter block leaves the remaining fields
                            // at their defaults.
                            Int32 c = 0;
                            while (TR.Peek() > 0)
                            {
                                string tempDBsetting = TR.ReadLine();
                                if (tempDBsetting == XML_E_DBsetting)
                                {
                                    break;
                                }
                                else
                                {
                                    if (c == 0)
                                    {
                                        Global.list_DBsetting[0].Switch = tempDBsetting;
                                    }
                                    else if (c == 1)
                                    {
                                        Global.list_DBsetting[0].LocalName = tempDBsetting;
                                    }
                                    else if (c == 2)
                                    {
                                        Global.list_DBsetting[0].DNS = tempDBsetting;
                                    }
                                    else if (c == 3)
                                    {
                                        Global.list_DBsetting[0].IP = tempDBsetting;
                                    }
                                    else if (c == 4)
                                    {
                                        Global.list_DBsetting[0].Port = tempDBsetting;
                                    }
                                    else if (c == 5)
                                    {
                                        Global.list_DBsetting[0].Username = tempDBsetting;
                                    }
                                    else if (c == 6)
                                    {
                                        Global.list_DBsetting[0].Password = tempDBsetting;
                                    }
                                    else if (c == 7)
                                    {
                                        Global.list_DBsetting[0].DBfolder = tempDBsetting;
                                    }
                                }
                                c++;
                            }
                            // The database connection is opened as soon as this block ends, while
                            // the rest of the file is still unread. Since WriteInI writes this
                            // block first, this happens before any later setting is loaded.
                            if (Global.list_DBsetting[0].Switch == "On")
                            {
                                Sub_Database.DB_Connect(Global.list_DBsetting);
                                if (Sub_Database.npgsqlConnection.State == System.Data.ConnectionState.Open)
                                {
                                    // Tables and the log index are set up only when the connection
                                    // reports Open.
                                    Sub_Database.CreatDatabaseTable();
                                    Sub_Database.DB_LogIndex();
                                }
                                else
                                {
                                    // On a failed connection the switch is turned off only in
                                    // memory and a message is queued in CatchList; the file keeps
                                    // On until WriteInI runs again.
                                    Global.list_DBsetting[0].Switch = "Off";
                                    Global.CatchList.Add("DB connect failed\r\n");
                                }
                            }
                        }
                        else if (ReadString.CompareTo(XML_S_LastRS232List) == 0)
                        {
                            // Entries are stored as pairs of lines. c alternates between 0 (a name
                            // line, which creates a new entry) and 1 (a port line, stored into
                            // entry d before d advances). For example, the lines A, COM3, B, COM5
                            // give two entries; an odd line count leaves the last entry without a
                            // COMPort.
                            int c = 0;
                            int d = 0;
                            Global.LastRS232List.Clear();
                            while (TR.Peek() > 0)
                            {
                                string tempLastRS232List = TR.ReadLine();
                                if (tempLastRS232List == XML_E_LastRS232List)
                                {
                                    break;
                                }
                                else
                                {
                                    if (c == 0)
                                    {
                                        Global.LastRS232List.Add(new ActiveRS232
                                        {
                                            CodeName = tempLastRS232List
                                        });
                                        c++;
                                    }
                                    else if (c == 1)
                                    {
                                        Global.LastRS232List[d].COMPort = tempLastRS232List;
                                        d++;
                                        c = 0;
                                    }
                                }
                            }
                        }
                        else if (ReadString.CompareTo(XML_S_HealthSettingList) == 0)
                        {
                            int c = 0;
                            int d = 0;
                            Global.HealthSettingList.Clear();
                            while (TR.Peek() > 0)
                            {
                                string tempHealthSetting = TR.ReadLine();
                                if (tempHealthSetting == XML_E_HealthSettingList)
                                {
                                    break;
                                }
                                else
                                {
                                    if (c == 0)
                                    {
                                        Global.HealthSettingList.Add(new HealthSetting
                                        {
                                            Zero5 = Convert.ToInt32(tempHealthSetting),
                                        });
                                    }
                                    else if (c == 1)
                                    {
                                        Global.HealthSettingList[d].C5 = Convert.ToInt32(tempHealthSetting);
                                    }
                                    else if (c == 2)
                                    {
                                        Global.HealthSettingList[d].C6 = Convert.ToInt32(tempHealthSetting);
                                        d++;
                                        // The c++ below makes it 0 for the next entry's first line.
                                        c = -1;
                                    }
                                }
                                c++;
                            }
                        }
                        else if (ReadString.CompareTo(XML_S_Loginfo) == 0)
                        {
                            // This block has no per-value tags and reads exactly seven lines by
                            // position, in the order WriteInI writes them, so adding or reordering
                            // a value means changing both methods together. If the file holds
                            // fewer values, these reads can consume the closing tag.
                            Global.rebuild = TR.ReadLine();//Rebuilding LOG
                            Global.RS232 = TR.ReadLine();//RS232 LOG
                            Global.Fan = TR.ReadLine();//Fan LOG
                            Global.Temperature = TR.ReadLine();//Temperature LOG
                            Global.HDDIR = TR.ReadLine();//HDD IR LOG
                            Global.SMART = TR.ReadLine();//SMART LOG
                            Global.SMARTPATH = TR.ReadLine();//SMART路徑


                            // Only the exact lowercase strings "on" and "off" change a boolean;
                            // any other text, such as "On", leaves that boolean as it was before.
                            if (Global.rebuild == "on")
                            {
                                Global.rebuildInfo = true;
                            }
                            else if (Global.rebuild == "off")
                            {
                                Global.rebuildInfo = false;
                            }
                            if (Global.RS232 == "on")
                            {
                                Global.RS232Info = true;
                            }
                            else if (Global.RS232 == "off")
                            {
                                Global.RS232Info = false;
                            }
                            if (Global.Fan == "on")
                            {
                                Global.FanInfo = true;
                            }
                            else if (Global.Fan == "off")
                            {
                                Global.FanInfo = false;
                            }
                            if (Global.Temperature == "on")
                            {
                                Global.TemperatureInfo = true;
                            }
                            else if (Global.Temperature == "off")
                            {
                                Global.TemperatureInfo = false;
                            }
                            if (Global.HDDIR == "on")
                            {
                                Global.HDDIRInfo = true;
                            }
                            else if (Global.HDDIR == "off")
                            {
                                Global.HDDIRInfo = false;
                            }
                            if (Global.SMART == "on")
                            {
                                Global.SMARTInfo = true;
                            }
                            else if (Global.SMART == "off")
                            {
                                Global.SMARTInfo = false;
                            }
                            // SMARTPATH, the seventh line, becomes the closing tag when the block
                            // holds one value too few, or empty when it was written blank. Either
                            // way it falls back to the documents folder with a trailing backslash.
                            if (Global.SMARTPATH == "</Loginfo>" || Global.SMARTPATH == "") //若為空 或直接到停止符號
                            {
                                Global.SMARTPATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
                            }


                        }
                    }
                    TR.Close(); //關閉INI檔案
                }
            }
        }
        #endregion

        #region 寫入INI內容
        public void WriteInI()
        {
            // This StreamWriter constructor creates the file or overwrites it completely, so every
            // setting must be written on each call. The using block flushes and closes the file.
            using (StreamWriter SW = new StreamWriter(INI_FILE))
            {
                // The eight DB values are written with no per-field tags, in the positional order
                // that ReadInI's counter expects.
                SW.WriteLine(XML_S_DBsetting);
                SW.WriteLine(Global.list_DBsetting[0].Switch);
                SW.WriteLine(Global.list_DBsetting[0].LocalName);
                SW.WriteLine(Global.list_DBsetting[0].DNS);
                SW.WriteLine(Global.list_DBsetting[0].IP);
                SW.WriteLine(Global.list_DBsetting[0].Port);
                SW.WriteLine(Global.list_DBsetting[0].Username);
                SW.WriteLine(Global.list_DBsetting[0].Password);
                SW.WriteLine(Global.list_DBsetting[0].DBfolder);
                SW.WriteLine(XML_E_DBsetting);

                SW.WriteLine(XML_S_LastRS232List);
                // Each entry takes two lines, name then port, matching the pair reader in ReadInI.
                for (int i = 0; i < Global.LastRS232List.Count; i++)
                {
                    SW.WriteLine(Global.LastRS232List[i].CodeName);
                    SW.WriteLine(Global.LastRS232List[i].COMPort);
                }
                SW.WriteLine(XML_E_LastRS232List);

                SW.WriteLine(XML_S_HealthSettingList);
                for (int i = 0; i < Global.HealthSettingList.Count; i++)
                {
                    // Each entry takes three lines, in the Zero5, C5, C6 order the triplet reader
                    // depends on.
                    SW.WriteLine(Global.HealthSettingList.ElementAt(i).Zero5);
                    SW.WriteLine(Global.HealthSettingList.ElementAt(i).C5);
                    SW.WriteLine(Global.HealthSettingList.ElementAt(i).C6);
                }
                SW.WriteLine(XML_E_HealthSettingList);

                SW.WriteLine(XML_S_ConnectCOMportList);
                for (int i = 0; i < Global.ConnectCOMportList.Count; i++)
                {
                    SW.WriteLine(Global.ConnectCOMportList.ElementAt(i));
                }
                SW.WriteLine(XML_E_ConnectCOMportList);

                SW.WriteLine(XML_S_SMTPnotificationList);
                for (int i = 0; i < Global.SMTPnotificationList.Count; i++)
                {
                    SW.WriteLine(Global.SMTPnotificationList.ElementAt(i));
                }
                SW.WriteLine(XML_E_SMTPnotificationList);

                SW.WriteLine(XML_S_AlarmSettingList);
                for (int i = 0; i < Global.AlarmSettingList.Count; i++)
                {
                    // Each value is written as decimal text so ReadInI can turn the line back into
                    // an int with Convert.ToInt32.
                    SW.WriteLine(Global.AlarmSettingList.ElementAt(i).ToString());
                }
                SW.WriteLine(XML_E_AlarmSettingList);

                // Single-value settings sit between opening and closing tags. ReadInI uses only
                // the opening tag and the next line, so each value must stay on one line.
                SW.WriteLine(XML_S_AlwaysActive);
                SW.WriteLine(Global.AlwaysActive);
                SW.WriteLine(XML_E_AlwaysActive);

                SW.WriteLine(XML_S_BuzzerSwitch);
                SW.WriteLine(Global.BuzzerSwitch);
                SW.WriteLine(XML_E_BuzzerSwitch);

                SW.WriteLine(XML_S_ReconnectCycle); //重連序列埠顯示SAN-601的週期
                SW.WriteLine(Global.ReconnectCycle);
                SW.WriteLine(XML_E_ReconnectCycle);

                SW.WriteLine(XML_S_RescanTime); //重掃COM埠週期
                SW.WriteLine(Global.RescanTime);
                SW.WriteLine(XML_E_RescanTime);

                SW.WriteLine(XML_S_AlarMailSwitch);
                SW.WriteLine(Global.AlarMailSwitch);
                SW.WriteLine(XML_E_AlarMailSwitch);

                SW.WriteLine(XML_S_ReceiveTime);
                SW.WriteLine(Global.ReceiveTime);
                SW.WriteLine(XML_E_ReceiveTime);

                SW.WriteLine(XML_S_AlarmActive);
                SW.WriteLine(Global.AlarmActive);
                SW.WriteLine(XML_E_AlarmActive);

                SW.WriteLine(XML_S_COMportMemory);
                SW.WriteLine(Global.COMportMemory);
                SW.WriteLine(XML_E_COMportMemory);

                // Numeric settings are written through WriteLine(int) as decimal text, which
                // Convert.ToInt32 reads back unchanged.
                SW.WriteLine(XML_S_SMTPort);
                SW.WriteLine(Global.SMTPort);
                SW.WriteLine(XML_E_SMTPort);

                SW.WriteLine(XML_S_SMTPsslSwitch);
                SW.WriteLine(Global.SMTPsslSwitch);
                SW.WriteLine(XML_E_SMTPsslSwitch);

                SW.WriteLine(XML_S_SMTPhost);
                SW.WriteLine(Global.SMTPhost);
                SW.WriteLine(XML_E_SMTPhost);
                SW.WriteLine(XML_S_SMTPaccount);
                SW.WriteLine(Global.SMTPaccount);
                SW.WriteLine(XML_E_SMTPaccount);
                SW.WriteLine(XML_S_SMTPassword);
                SW.WriteLine(Global.SMTPassword);
                SW.WriteLine(XML_E_SMTPassword);
                // These seven values follow the fixed positional order ReadInI reads. A null SMART
                // or SMARTPATH is written as an empty line; when read back, an empty SMARTPATH
                // becomes the default path.
                SW.WriteLine(XML_S_Loginfo);
                SW.WriteLine(Global.rebuild);
                SW.WriteLine(Global.RS232);
                SW.WriteLine(Global.Fan);
                SW.WriteLine(Global.Temperature);
                SW.WriteLine(Global.HDDIR);
                SW.WriteLine(Global.SMART);
                SW.WriteLine(Global.SMARTPATH);
                SW.WriteLine(XML_E_Loginfo);
            }
        }
        #endregion

    }
}
