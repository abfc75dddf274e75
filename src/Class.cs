/*
 * Plain data holders with public fields that carry settings, serial-port state, alarm flags and
 * per-device counters between parts of the program; the only behavior is in AboutBox, which
 * reports the running assembly's version.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace QuataRen
{
    /// <summary>
    /// The lines of the settings file's DBsetting section, in the order WriteInI writes them.
    /// </summary>
    public class DBsetting
    {
        public string Switch, LocalName, DNS, IP, Port, Username, Password, DBfolder;
    }

    //上一次以RS232連線的VALROREX
    public class ActiveRS232
    {
        public string CodeName, COMPort;
    }

    //健康度設定 (05, C5, C6)
    public class HealthSetting
    {
        public int Zero5, C5, C6, ReadSequence;
    }

    //RS232每一輪收到的資料
    public class ReceiveCycle
    {
        public string Data, SerialNumber;
    }

    public class AlarmSwitch
    {
        public string AlarmName;
        public bool Active, Mailed;
        public int MailCount;
    }

    public class AlarmSwitchList
    {
        /// <summary>
        /// Recipe starts out null, so a list must be assigned before items are added.
        /// </summary>
        public List<AlarmSwitch> Recipe;
    }

    //Device Information 的一列
    public class TmpHDDinfo
    {
        public string ItemName, Value;
    }

    //左側設備圖示與名稱
    public class DeviceSwith
    {
        public Label label;
        public PictureBox HDDimage;
    }

    public class SATAcompare
    {
        public string CodeName;
        public int ReadSequence;
        public bool ConnectState, BuzzerSwitch;
        /// <summary>
        /// Each counter starts at 0 for a new instance.
        /// </summary>
        public int TempLogCount, FanLogCount, Zero5LogCount, C5LogCount, C6LogCount;
    }

    //溫度及風扇的警報範圍
    public class AlarmSetting
    {
        public int MinTemp, MaxTemp, Fan;
    }

    //準備連結的VALROREX
    public class SettingPort
    {
        public string DeviceModel, TransferMode, COMPort, CodeName;
        public SerialPort ObjectPort;
        public int ReadSequence;
        public bool SearchingPri, SearchingSec;
    }

    //Log的設備代碼, 999為System
    public enum LogType
    {
        /// <summary>
        /// S999 is the only member; casting it to int yields 999.
        /// </summary>
        S999 = 999
    }

    public class AboutBox
    {
        public static string AssemblyVersion
        {
            get { return typeof(AboutBox).Assembly.GetName().Version.ToString(); }
        }
    }
}
