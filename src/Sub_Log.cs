/*
 * Appends timestamped lines to daily CSV logs, one folder per code name, and can also forward each
 * result to a database. WriteLog does the writing. The other methods build messages from a drive's
 * Global.combine_hdd_info entry and use Global.SATAllinfoList[WhicHDD].CodeName as the folder, so
 * that list needs an entry for the drive first. SATArebuild uses the entry's IsRebuilding flag so
 * that start and finish are each logged once per rebuild.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_Log
    {
        //將LOG寫入指定的路徑中
        public static void WriteLog(string FolderName, int WhicHDD, string LogCode, string Log)
        {
            // Log files go under Documents\QuataRen_LOG\<FolderName>\yyyy-MM-dd.csv. The folders
            // are created outside the try block, so errors there reach the caller.
            string Path_LOGfolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\QuataRen_LOG";
            if (!Directory.Exists(Path_LOGfolder))
            {
                Directory.CreateDirectory(Path_LOGfolder);
            }
            string path = Path_LOGfolder + @"\" + FolderName;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string path2 = "";
            path2 = path + @"\" + DateTime.Now.ToString("yyyy-MM-dd") + ".csv";
            try
            {
                // Semicolons become commas before writing.
                Log = Log.Replace(";", ",");
                using (StreamWriter streamWriter = new StreamWriter(path2, append: true))
                {
                    // A Log of exactly "\r" writes an empty line; anything else becomes
                    // "HH:mm:ss.fff , code , text".
                    if (Log != "\r")
                    {
                        streamWriter.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " , " + LogCode + " , " + Log);
                        string LogResult = "";
                        if (Log.IndexOf(":") >= 0)
                        {
                            // The database gets only the text starting two characters after the
                            // first colon: "SATA_Rebuild : 45%" yields "45%". With no colon it
                            // gets an empty string.
                            LogResult = Log.Substring(Log.IndexOf(":") + 2, Log.Length - (Log.IndexOf(":") + 2));
                        }
                        // Database writes need the first setting's Switch to be exactly "On", and
                        // code "999" is never sent.
                        if (Global.list_DBsetting.Count > 0 && Global.list_DBsetting[0].Switch != null && Global.list_DBsetting[0].Switch == "On" && LogCode != "999")
                        {
                            Sub_Database.DB_WriteLog(WhicHDD, LogCode, LogResult);
                        }
                    }
                    else if (Log == "\r")
                    {
                        streamWriter.WriteLine();
                    }
                    streamWriter.Close();
                }
            }
            catch
            {
                // Any exception in the try, from the file or from the database call, is reported
                // here, and the entry is dropped without retry.
                MessageBox.Show("無法寫入log，有違規共用的情形!\r\n該筆記錄會被丟棄，不予記錄。\r\n\r\n請關閉ARAID Eye Plus外，正在存取log的軟體，或暫停log檔案複製等動作。");
            }
        }

        //將SATA硬碟的Rebuild狀態記錄到Log
        public static void SATArebuild(int WhicHDD, string NewRebuild, string NewStatus)
        {
            // Start is logged once, at a rebuild percentage from 1 to 99 while IsRebuilding is
            // false; the flag then blocks repeats.
            if (Global.combine_hdd_info[WhicHDD].i_RAID_Rebuild > 0 && Global.combine_hdd_info[WhicHDD].i_RAID_Rebuild < 100 && !Global.combine_hdd_info[WhicHDD].IsRebuilding)
            {
                Global.combine_hdd_info[WhicHDD].IsRebuilding = true;
                WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "311", "SATA_Rebuild_Start");
            }
            // Progress is logged whenever NewRebuild differs from Global.SATArebuild and the
            // percentage is above 0. This method never assigns Global.SATArebuild.
            if (Global.SATArebuild != NewRebuild && Global.combine_hdd_info[WhicHDD].i_RAID_Rebuild > 0)
            {
                WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "310", "SATA_Rebuild : " + Global.combine_hdd_info[WhicHDD].i_RAID_Rebuild + "%");
            }
            try
            {
                // Finish needs all of these: a change to a status containing "Normal", both
                // Status_HDD1 and Status_HDD2 containing "OK", and IsRebuilding set. Any exception
                // in the test is ignored.
                if (Global.SATA_Status != NewStatus && NewStatus.IndexOf("Normal") >= 0 && Global.combine_hdd_info[WhicHDD].Status_HDD1.IndexOf("OK") >= 0 && Global.combine_hdd_info[WhicHDD].Status_HDD2.IndexOf("OK") >= 0 && Global.combine_hdd_info[WhicHDD].IsRebuilding)
                {
                    Global.combine_hdd_info[WhicHDD].IsRebuilding = false;
                    WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "312", "SATA_Rebuild_Finish");
                }
            }
            catch
            {
            }
        }

        //將SATA硬碟的資訊記錄到Log
        public static void WriteDiskInfo(int WhicHDD)
        {
            // Writes codes 40 to 44 into the drive's folder; the last two lines match
            // WriteFanTempInfo.
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "40", "VALROREX_Info : " + Global.combine_hdd_info[WhicHDD].g_szModel.Replace("\0", "").Trim() + " , " + Global.combine_hdd_info[WhicHDD].g_szSerailNumber.Replace("\0", "").Trim() + " , " + Global.combine_hdd_info[WhicHDD].RAID_System_Capacity + " , " + Global.combine_hdd_info[WhicHDD].g_szFirmwareRevision + " , " + Global.combine_hdd_info[WhicHDD].RAID_System_Status);
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "41", "VALROREX_PriDiskInfo : " + Global.combine_hdd_info[WhicHDD].Model_HDD1.Trim() + " , " + Global.combine_hdd_info[WhicHDD].SerialNumber_HDD1 + " , " + Global.combine_hdd_info[WhicHDD].Capacity_HDD1 + " , " + Global.combine_hdd_info[WhicHDD].Status_HDD1);
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "42", "VALROREX_SecDiskInfo : " + Global.combine_hdd_info[WhicHDD].Model_HDD2.Trim() + " , " + Global.combine_hdd_info[WhicHDD].SerialNumber_HDD2 + " , " + Global.combine_hdd_info[WhicHDD].Capacity_HDD2 + " , " + Global.combine_hdd_info[WhicHDD].Status_HDD2);
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "43", "VALROREX_Temperature : " + Global.combine_hdd_info[WhicHDD].RAID_CurrentTemp + "℃");
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "44", "VALROREX_Fan : " + Global.combine_hdd_info[WhicHDD].RAID_Fan_Speed_rpm);
        }

        //將SATA硬碟的溫度，風扇狀態記錄到Log
        public static void WriteFanTempInfo(int WhicHDD)
        {
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "43", "VALROREX_Temperature : " + Global.combine_hdd_info[WhicHDD].RAID_CurrentTemp + "℃");
            WriteLog(Global.SATAllinfoList[WhicHDD].CodeName, WhicHDD, "44", "VALROREX_Fan : " + Global.combine_hdd_info[WhicHDD].RAID_Fan_Speed_rpm);
        }

        //此為Debug時記錄狀態以及標記時間的Log
        public static void ForDebug(string Mark)
        {
            // LogType.S999 cast to int is passed as the drive index. Code "8888" is not "999", so
            // the database rule in WriteLog still applies.
            WriteLog(Global.LogSystemFolder, (int)LogType.S999, "8888", "Debug : " + Mark);
        }
    }
}
