/*
 * Keeps device status and log records in a PostgreSQL database through one shared static
 * connection and one shared command. DB_Connect must succeed first, because every other method
 * builds its statement on npgsqlConnection through npgsqlCommand_Build. That method binds its
 * values by position to @p0, @p1 and so on, then runs the statement in one of three modes.
 * CreatDatabaseTable makes the log, current-state and index tables. DB_WriteLog appends a log row,
 * DB_CurrentInfo keeps one state row per device in step with the in-memory device lists, and
 * DB_LogIndex copies the tab-separated LogIndex.ini file into the index table. GetCurrenTest reads
 * one state row back and splits it into labelled lines.
 */
using Npgsql;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuataRen;

namespace QuataRen
{
    public class Sub_Database
    {
        /// <summary>
        /// Shared by every call; each npgsqlCommand_Build replaces it with a new command made on
        /// npgsqlConnection.
        /// </summary>
        public static NpgsqlCommand npgsqlCommand;
        /// <summary>
        /// Assigned in DB_Connect; every other method here uses it directly, so it must be opened
        /// before they run.
        /// </summary>
        public static NpgsqlConnection npgsqlConnection;
        static string Table_Log = "valrorex_log";
        static string Table_Current = "current_info";
        static string Table_Index = "log_index";
        /// <summary>
        /// Picks which Execute method npgsqlCommand_Build calls and so what its returned string
        /// holds.
        /// </summary>
        enum DB_Execute { NonQuery,Reader,Scalar}
        /// <summary>
        /// The standard "d" format gives the current culture's short date, so the stored text
        /// depends on the machine's regional settings.
        /// </summary>
        private static string DateNow()
        {
            return DateTime.Now.ToString("d");
        }
        /// <summary>
        /// The standard "T" format gives the current culture's long time pattern, stored as text
        /// beside the date.
        /// </summary>
        private static string TimeNow()
        {
            return DateTime.Now.ToString("T");

        }
        /// <summary>
        /// Only the first entry of dBsettings is read; an empty list throws
        /// ArgumentOutOfRangeException here.
        /// </summary>
        static string str_ConnectCMD(System.Collections.Generic.List<DBsetting> dBsettings)
        {
            string ConnectCMD = string.Format("Host={0};Port={1};Username={2};Password={3};Database={4}", dBsettings[0].IP, dBsettings[0].Port, dBsettings[0].Username, dBsettings[0].Password, dBsettings[0].DBfolder);
            return ConnectCMD;
        }//接DB
        /// <summary>
        /// A failure is only shown in a message box and swallowed, so the caller carries on without
        /// an open connection.
        /// </summary>
        public static void DB_Connect(System.Collections.Generic.List<DBsetting> dBsettings)
        {
            try
            {
                npgsqlConnection = new NpgsqlConnection(str_ConnectCMD(dBsettings));
                npgsqlConnection.Open();
            }
            catch (System.Exception message)
            {
                MessageBox.Show(message.Message);
            }
        }
        private static string npgsqlCommand_Build(DB_Execute ExeWay, string CMD, params object[] Values)
        {
            npgsqlCommand = npgsqlConnection.CreateCommand();
            npgsqlCommand.CommandText = CMD;
            for (int i = 0; i < Values.Length; i++)
            {
                npgsqlCommand.Parameters.AddWithValue("@p" + i, Values[i] ?? "");
            }
            if (ExeWay == DB_Execute.NonQuery)
            {
                return npgsqlCommand.ExecuteNonQuery().ToString();
            }
            else if (ExeWay == DB_Execute.Scalar)
            {
                return npgsqlCommand.ExecuteScalar().ToString();
            }
            else if (ExeWay == DB_Execute.Reader)
            {
                return npgsqlCommand.ExecuteReader().ToString();
            }
            else
            {
                return "";
            }


        }
        /// <summary>
        /// IF NOT EXISTS lets this run on every start without touching existing data; every column
        /// is TEXT, with the column names kept as written.
        /// </summary>
        public static void CreatDatabaseTable()
        {
            try
            {
                npgsqlCommand_Build(DB_Execute.NonQuery, "CREATE TABLE IF NOT EXISTS " + Table_Log + " (date TEXT, time TEXT, locla_name TEXT, serialnumber TEXT, log_code TEXT, value TEXT)");
                npgsqlCommand_Build(DB_Execute.NonQuery, "CREATE TABLE IF NOT EXISTS " + Table_Current + " (date TEXT, time TEXT, locla_name TEXT, serialnumber TEXT, state TEXT)");
                npgsqlCommand_Build(DB_Execute.NonQuery, "CREATE TABLE IF NOT EXISTS " + Table_Index + " (type TEXT, log_code TEXT, event TEXT)");
            }
            catch (System.Exception message)
            {
                MessageBox.Show(message.Message);
            }
        }//創建DB table

        /// <summary>
        /// For LogType.S999 the serialnumber column holds the literal "System". Any other WhicHDD
        /// is used as an index into Global.SATAllinfoList, and that device's CodeName is stored.
        /// </summary>
        public static void DB_WriteLog(int WhicHDD,string Log_Code,string Value)
        {
            string Serialnumber = "";
            string HeadString= "date, time, locla_name, serialnumber, log_code, value";
            string Content = "";
            if (WhicHDD == (int)LogType.S999)
            {
                Serialnumber = "System";
            }
            else
            {
                Serialnumber = Global.SATAllinfoList[WhicHDD].CodeName;
            }
            // The order must match HeadString and @p0 to @p5: date, time, local name, serial
            // number, code, value.
            object[] Values = new object[] { DateNow(), TimeNow(), Global.list_DBsetting[0].LocalName, Serialnumber, Log_Code, Value };
            if (Log_Code == "1" || Log_Code == "3" || Log_Code == "4" || Log_Code == "7"||Log_Code=="10"||Log_Code=="11")
            {
                Content = "@p0, @p1, @p2, @p3, @p4, @p5";
            }
            else
            {
                Content = "@p0, @p1, @p2, @p3, @p4, @p5";
            }
            // The result is INSERT INTO valrorex_log(date, time, locla_name, serialnumber,
            // log_code, value) VALUES(@p0, @p1, @p2, @p3, @p4, @p5).
            string sql_LogContent = string.Format("INSERT INTO {0}({1}) VALUES({2})", Table_Log, HeadString, Content);
            npgsqlCommand_Build(DB_Execute.NonQuery, sql_LogContent, Values);
        }
        /// <summary>
        /// WhicHDD indexes both Global.SATAllinfoList and Global.combine_hdd_info, so the two lists
        /// must share the same device order.
        /// </summary>
        public static void DB_CurrentInfo(int WhicHDD) 
        {
            // When the row count differs from the device count, the table is dropped and rebuilt
            // with an "Initial" row for each device.
            if (Convert.ToInt32(npgsqlCommand_Build(DB_Execute.Scalar, string.Format("SELECT COUNT(*) FROM {0}", Table_Current))) != Global.SATValrorexInfoList.Count)
            {
                // The rebuild seeds a row for every device's CodeName, so the UPDATE below has a
                // row to match.
                npgsqlCommand_Build(DB_Execute.NonQuery, string.Format("DROP TABLE {0}", Table_Current));
                npgsqlCommand_Build(DB_Execute.NonQuery, "CREATE TABLE IF NOT EXISTS " + Table_Current + " (date TEXT, time TEXT, locla_name TEXT, serialnumber TEXT, state TEXT)");
                string headString = "date, time, locla_name, serialnumber, state";
                string Content = "@p0, @p1, @p2, @p3, @p4";
                foreach (SATAcompare item in Global.SATValrorexInfoList)
                {
                    npgsqlCommand_Build(DB_Execute.NonQuery, string.Format("INSERT INTO {0}({1}) VALUES({2})", Table_Current, headString, Content),
                        DateNow(), TimeNow(), Global.list_DBsetting[0].LocalName, item.CodeName, "Initial");
                }
            }
            string SerialNumber = Global.SATAllinfoList[WhicHDD].CodeName;
            // Embedded NUL characters and surrounding whitespace are removed from each device
            // field before it is joined.
            string RAID_StatusString = Global.combine_hdd_info[WhicHDD].RAID_System_Status.Replace("\0", "").Trim();
            // When the status mentions Rebuild, the progress is appended; for example "Rebuilding"
            // with i_RAID_Rebuild 45 becomes "Rebuilding : 45".
            if (RAID_StatusString.IndexOf("Rebuild") >= 0) { 
                RAID_StatusString = RAID_StatusString + " : " + Global.combine_hdd_info[WhicHDD].i_RAID_Rebuild.ToString();
            }
            // Six comma-separated fields in a fixed order, which GetCurrenTest splits and labels
            // in the same order.
            string StatusString = Global.combine_hdd_info[WhicHDD].g_szModel.Replace("\0", "").Trim() + "," +
                        RAID_StatusString + "," +
                        Global.combine_hdd_info[WhicHDD].Model_HDD1.Replace("\0", "").Trim() + "," +
                        Global.combine_hdd_info[WhicHDD].Status_HDD1.Replace("\0", "").Trim() + "," +
                        Global.combine_hdd_info[WhicHDD].Model_HDD2.Replace("\0", "").Trim() + "," +
                        Global.combine_hdd_info[WhicHDD].Status_HDD2.Replace("\0", "").Trim();
            // The row is found by serial number (@p5) and its serial number is rewritten with the
            // same value; if no row matches, nothing changes.
            npgsqlCommand_Build(DB_Execute.NonQuery, string.Format("UPDATE {0} SET date = @p0, time = @p1, locla_name = @p2, serialnumber = @p3, state = @p4 WHERE serialnumber = @p5", Table_Current),
                DateNow(), TimeNow(), Global.list_DBsetting[0].LocalName, SerialNumber, StatusString, SerialNumber);
        }//存V3狀態
        /// <summary>
        /// The file path is built from the process's current directory, not from the executable's
        /// folder.
        /// </summary>
        public static void DB_LogIndex()
        {
            string Row_String = "";
            string headString = "type, log_code, event";
            System.Collections.Generic.List<string> TmpArray = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> Log_Index = new System.Collections.Generic.List<string>();
            if (File.Exists(System.Environment.CurrentDirectory + "\\LogIndex.ini"))
            {
                using (StreamReader sr = File.OpenText(System.Environment.CurrentDirectory + "\\LogIndex.ini"))
                {
                    while ((Row_String = sr.ReadLine()) != null)
                    {
                        TmpArray.Clear();
                        // Blank lines and lines of exactly two tabs are skipped. Every field of
                        // the other lines goes into one flat list, so rows are later grouped by
                        // position in that list, three fields at a time.
                        if (Row_String != "\t\t" && Row_String != "")
                        {
                            TmpArray = Row_String.Split('\t').ToList();
                            foreach (string Row in TmpArray)
                            {
                                Log_Index.Add(Row);
                            }

                        }

                    }
                }

                string Count = npgsqlCommand_Build(DB_Execute.Scalar, string.Format("SELECT COUNT(*) FROM {0}", Table_Index));
                // The table is rebuilt only when the file gave fields and the row count differs
                // from fields / 3. For example, 30 fields expect 10 rows, and a table holding 9 is
                // rebuilt. A file changed without changing the count is not reloaded.
                if (Log_Index.Count > 0 && Convert.ToInt32(Count) != (Log_Index.Count / 3))
                {
                    npgsqlCommand_Build(DB_Execute.NonQuery, string.Format("DROP TABLE {0}", Table_Index));
                    npgsqlCommand_Build(DB_Execute.NonQuery, "CREATE TABLE IF NOT EXISTS " + Table_Index +"(type TEXT, log_code TEXT, event TEXT)");
                    // Each pass adds 2 and then 1 to i, so rows take fields 0–2, 3–5, 6–8, and so
                    // on.
                    for (int i = 0; i < Log_Index.Count; i = i + 2,i++)
                    {
                        string Content = "@p0, @p1, @p2";
                        npgsqlCommand_Build(DB_Execute.NonQuery, string.Format("INSERT INTO {0}({1}) VALUES({2})", Table_Index, headString, Content),
                            Log_Index[i], Log_Index[i + 1], Log_Index[i + 2]);
                    }
                }
            }
            else
            {
                MessageBox.Show("Missing file : \n\r" + System.Environment.CurrentDirectory + "\\LogIndex.ini");
            }

        }//讀取Lginx寫到DB
        /// <summary>
        /// Returns the six state fields one per line, and also writes them with their labels to
        /// Testt.txt in the temp folder, replacing that file.
        /// </summary>
        public static string GetCurrenTest()
        {
            try
            {
                // Reads the state row of the first device in SATValrorexInfoList only.
                string TestString = npgsqlCommand_Build(DB_Execute.Scalar, string.Format("SELECT state FROM {0} WHERE serialnumber = @p0", Table_Current), Global.SATValrorexInfoList[0].CodeName).ToString();
                string[] testx = TestString.Split(',');
                System.Collections.Generic.List<string> ListX = new System.Collections.Generic.List<string>();
                ListX.Add("VALROREX Type : ");
                ListX.Add("VALROREX State : ");
                ListX.Add("Pri_HDD Type : ");
                ListX.Add("Pri_State : ");
                ListX.Add("Sec_HDD Type : ");
                ListX.Add("Sec_State : ");
                TestString = "";
                using (StreamWriter sw = new StreamWriter(Path.Combine(Path.GetTempPath(), "Testt.txt")))
                {
                    // Field i is written with label i, so field order must follow the one built in
                    // DB_CurrentInfo.
                    for (int i = 0; i < testx.Count(); i++)
                    {
                            sw.WriteLine(ListX[i]+testx[i]);
                            TestString = TestString + testx[i] + "\r\n" ;
                    }
                }   
                return TestString;
            }
            catch(System.Exception e)
            {
                // On any exception its message is returned in place of the state text, so the
                // caller receives a string either way.
                return e.Message;
            }
        }
    }
}
