/*
 * Holds the program's shared state as static members of one class that has no methods: user
 * settings, status flags, drive information, and lists of UI controls, serial ports and alarm
 * records. Other code reads and writes these fields directly, so each value is process-wide and
 * seen by every form and thread that touches it. Valrorex_5S_GET_CAPABILITIES, for example, picks
 * a slot of the ten-element combine_hdd_info array by index and writes firmware, temperature, fan
 * and capacity text into it; an index outside 0 to 9 throws. Nothing here locks or resets the
 * fields, so their values persist until other code replaces them.
 */
using AJBauer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuataRen
{
    //------------------------------------------------------------------------------------------------
    public class Global
    {
        //=====================================================================
        // Command Summary.(bit[0~3]Request)
        // Low byte bit[1]: control_ok , bit[0]:flag
        public const byte CMD_COMPLETE = (0x20);
        //=====================================================================
        // GetInfo is Fail
        public static bool GotNothing = false;
        /// <summary>
        /// These flags are plain static bools with no initializer, so they start false until other
        /// code sets them.
        /// </summary>
        public static bool BuzzerEvent;
        public static bool NeedToScan;
        public static bool StarFail;
        public static bool SATAfail;

        // User Setting
        public static int SMTPort,ReconnectCycle,RescanTime,ReceiveTime, VisitCycleTime;
        /// <summary>
        /// The setting strings start null, not empty, so string methods called on them need them
        /// assigned first.
        /// </summary>
        public static string AlwaysActive,BuzzerSwitch, AlarMailSwitch, AlarmActive,Rebuild,RS232Status,COMportMemory;
        public static string SMTPsslSwitch, SMTPhost, SMTPaccount, SMTPassword;

        /// <summary>
        /// The drive description strings also start null; no code in this class fills them.
        /// </summary>
        public static string HDD_Model;
        public static string HDD_SerialNumber;
        public static string HDD_Firmware;
        public static string HDD_Interface;
        public static string HDD_TransMode;
        public static string HDD_DiskName;
        public static string HDD_Standard;
        public static string HDD_Support;

        public static bool Ishide;

        //設定檔類
        public static List<DBsetting> list_DBsetting = new List<DBsetting>();
        //儲存上一次的RS232 list
        public static List<ActiveRS232> LastRS232List = new List<ActiveRS232>();
        //健康度設定List
        public static List<HealthSetting> HealthSettingList = new List<HealthSetting>();
        //成功連接的Comport List
        public static List<string> ConnectCOMportList = new List<string>();
        //增加的郵件收件人List
        public static List<string> SMTPnotificationList = new List<string>();
        //全部的警報提示List  所有的警告提示都必須從這邊撈資料
        public static List<int> AlarmSettingList = new List<int>();

        //=====================================================================
        //儲存查詢到的SMART attribute.
        public static byte[] sSMARTAttributes = new byte[1024];
        //儲存查詢到的SMART thresh.
        public static byte[] sSMARTThreshold = new byte[1024];

        //記錄目前的comPort號碼
        public static string ComPortSelected;
        public static int LabelX;
        public static int PictureboX;


        /// <summary>
        /// Like the counters below, this starts at zero.
        /// </summary>
        public static int AlarMailCycle = 0;

        /// <summary>
        /// Both selection numbers start at zero before any selection is made.
        /// </summary>
        public static int OriginalSelectNumber = 0;
        public static int COMportSelectNumber = 0;

        public static int F_Valrorex = 0;
        public static int F_FirstHDD = 0;
        public static int F_SecHDD = 0;


        public static string TTest;
        public static string rebuild;
        public static string RS232;
        public static string Fan;
        public static string Temperature;
        public static string HDDIR;
        public static string SMART;

        /// <summary>
        /// Each *Info flag starts true, unlike the unassigned bool flags above, which start false.
        /// </summary>
        public static bool rebuildInfo = true;
        public static bool RS232Info = true;
        public static bool FanInfo = true;
        public static bool TemperatureInfo = true;
        public static bool HDDIRInfo = true;
        public static bool SMARTInfo = true;

        //=====================================================================
        //上位PC SATA interface fail 的情形
        public static string SATA_Status = "";

        //VALROREX SATA interface fail 的情形
        public static string SATArebuild = "";

        //=====================================================================
        //LogFile把SMART資料寫下來的規格包括檔名、檔頭等等
        public static string SMARTPATH;
        /// <summary>
        /// Both logging switches start false, and LogSystemFolder defaults to the relative name
        /// System.
        /// </summary>
        public static bool LogDiskInfo = false;
        public static bool LogSMART = false;
        public static string LogSystemFolder ="System";

        public static List<string> QQQQ = new List<string>();

        //增加自動選擇comport功能
        public static List<string> CatchList = new List<string>();

        //暫時存放COMportlist，比對是否為同一個ARAID
        public static List<string> TmpCheckVALROREXList = new List<string>();
        //將資料查詢回來的字串存起來
        public static List<string> TmpGetInfoList = new List<string>();

        //記錄最初的ARAID與HDD
        public static List<string> OriginalVALROREXName = new List<string>();
        /// <summary>
        /// Kept alongside OriginalVALROREXName; both start empty.
        /// </summary>
        public static List<string> OriginalHDDsName = new List<string>();


        public static List<string> ARAIDcodeNameList = new List<string>();

        //儲存伍包comport List
        //優化連結速度，預先判斷接到的COMposrt是否有上過cod埠，有的話直接略過，增加速度
        public static List<string> AllCOMportList = new List<string>();


        //儲存comport List V2
        //優化連結速度，預先判斷接到的COMposrt是否有上過cod埠，有的話直接略過，增加速度
        public static List<string> DetectVALROREXList = new List<string>();

        //存放排序過可以読健康度的ARAID數值
        public static List<string> AllHDD_SortList = new List<string>();

        //一開始讀ARAID排優先順序
        public static List<string> FirstOrderList = new List<string>();
        //正常順序
        public static List<string> NormalOrderList = new List<string>();

        public static List<string> BackupCodeNameList = new List<string>();

        //讀取正確的寫入數
        public static List<int> SerialReadNumberList = new List<int>();


       //=====================================================================
        //將SMART區分為ARAID及HDD
        public static _COMBINE_HDD_INFO[] combine_hdd_info = new _COMBINE_HDD_INFO[10];


        //儲存進入dashboard的四個錶紙物件 (length,width,status)->( AGauge Object)  PriHDDstate
        public static List<AGauge> DashBoardList = new List<AGauge>();
        //汰版送收資料時倒數-至零時列發送資料
        public static List<ReceiveCycle> CycleDataList = new List<ReceiveCycle>();
        //一開始根路主動印出TextBoxInfo的資料
        public static List<TextBox> TextBoxInfoList = new List<TextBox>();

        /// <summary>
        /// Per-drive state checkboxes for the primary and secondary drive, held as live control
        /// references.
        /// </summary>
        public static List<CheckBox> PriHDDstateList = new List<CheckBox>();
        public static List<CheckBox> SecHDDstateList = new List<CheckBox>();

        /// <summary>
        /// BuzzerList and DataLabelList are typed as Control, so any kind of control can be added
        /// to them.
        /// </summary>
        public static List<Control> BuzzerList = new List<Control>();

        public static List<Control> DataLabelList = new List<Control>();

        /// <summary>
        /// Despite its name, DefaultLabelList holds PictureBox controls.
        /// </summary>
        public static List<PictureBox> DefaultLabelList = new List<PictureBox>();

        /// <summary>
        /// The list holds references to SerialPort objects; this class never opens, closes or
        /// disposes them.
        /// </summary>
        public static List<System.IO.Ports.SerialPort> SerialPortReferenceList = new List<System.IO.Ports.SerialPort>();

        //僅僅記錄Device Alarm是否被Trigged
        public static List<AlarmSwitchList> AllAlarmDeviceList = new List<AlarmSwitchList>();
        public static List<TmpHDDinfo> TmpHDDinfoList = new List<TmpHDDinfo>();


        //要把所有的警告訊息全部記錄起來，但對話紙只要Master
        public static List<AlarmSwitch> AllAlarmList = new List<AlarmSwitch>();
        /// <summary>
        /// HealthSMARTlist uses the same HealthSetting type as HealthSettingList but is a separate
        /// list, so a change to one does not show in the other.
        /// </summary>
        public static List<HealthSetting> HealthSMARTlist = new List<HealthSetting>();
        public static List<DeviceSwith> DeviceList = new List<DeviceSwith>();
        /// <summary>
        /// SATAllinfoList and SATValrorexInfoList share the SATAcompare element type but are
        /// separate lists.
        /// </summary>
        public static List<SATAcompare> SATAllinfoList = new List<SATAcompare>();
        public static List<SATAcompare> SATValrorexInfoList = new List<SATAcompare>();





        //收集準備連結的ARAID List
        public static List<AlarmSetting> AlarmRecipeList = new List<AlarmSetting>();
        /// <summary>
        /// Like every list in this class, WannaConnectList is created by its field initializer, so
        /// before first use it is empty rather than null.
        /// </summary>
        public static List<SettingPort> WannaConnectList = new List<SettingPort>();
    }
}
