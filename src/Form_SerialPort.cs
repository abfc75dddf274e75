/*
 * Runs a disk scan, then lets the user pick a COM port or SATA for each detected enclosure. The
 * constructor first clears the global detection lists and runs GetHDDInfo for each drive index.
 * DefaultGroup then enables up to four boxes from Global.DetectVALROREXList and preselects the
 * choices saved in Global.ConnectCOMportList. On Connect, the open ports in
 * Global.SerialPortReferenceList are closed, and ConnectBuild turns each enabled box into a
 * SettingPort in Global.WannaConnectList. Duplicate choices are rejected; otherwise each chosen
 * port gets a parity by model and is opened, and the choices are saved and written to the config.
 * All state passes through Global, so the order of these steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuataRen
{
    public partial class Form_SerialPort : Form
    {
        /// <summary>
        /// Scratch value for one ConnectBuild call; null stands for SATA.
        /// </summary>
        System.IO.Ports.SerialPort COMporType;
        Sub_GetInfo sub_GetInfo = new Sub_GetInfo();
        /// <summary>
        /// Top-level group boxes, buttons and the status label, handed to DefaultBackground
        /// together.
        /// </summary>
        List<Control> ThereControls = new List<Control>();
        List<String> EditCOMportList = new List<String>();
        /// <summary>
        /// The four combos in box order, so index i lines up with DetectVALROREXList[i] and
        /// ConnectCOMportList[i] when the choices are saved.
        /// </summary>
        List<ComboBox> ReferenceComboXList = new List<ComboBox>();//參照ComboBox 去抓Text
        /// <summary>
        /// Trans, PortName and COMporType are overwritten by every ConnectBuild call and are read
        /// only inside that call.
        /// </summary>
        String Trans = ""; //sata 還是Serial Port連線方式 SATA RS232
        String PortName = "";//如果是Serial Port連線方式 抓出連結的Com號碼
        /// <summary>
        /// HowManyHDD is the number of drive indices scanned; zero leaves DetectVALROREXList empty,
        /// so the dialog shows its no-device label and disables Connect.
        /// </summary>
        public Form_SerialPort(int HowManyHDD)
        {
            InitializeComponent();
            PictureBox_Background.Image = QuataRen.Properties.Resources.Wall_02;
            PictureBox_Background.Location = new System.Drawing.Point(5, 5);
            PictureBox_Background.Size = new System.Drawing.Size(this.Width - 16, this.Height - 38);

            List<SATAcompare> copyList = Sub_DefaultValue.CopyForBuzzerList();//複製一份ARAID製造商基本資料
            // The three global lists are emptied so this scan starts fresh; DefaultGroup reads
            // DetectVALROREXList right after the loop.
            Global.DetectVALROREXList.Clear();
            Global.SATValrorexInfoList.Clear();
            Global.SATAllinfoList.Clear();
            for (int i = 0; i < HowManyHDD; i++)//把硬碟資訊抓出來存成List 交給其他去分配
            {//在查看有無 VALROREX
                sub_GetInfo.GetHDDInfo(copyList, i, false);//抓取有幾個ARAID裝置, 而且針對Buzzer做個判斷
            }
            // DefaultGroup makes this visible again when nothing was found, and
            // Button_Connect_Click reads that visibility as its no-device flag.
            Label_NoVALROREX.Visible = false;
            // Must follow the detection loop, since it reads DetectVALROREXList.
            DefaultGroup();
            // Only top-level controls are walked here; the labels and combos inside each box are
            // reached through the inner loop and get Calibri 16 px.
            foreach (Control item in this.Controls)
            {
                // Names are matched by substring, so PictureBox_Background is left out and any
                // control whose name contains GroupBox or Button is included.
                if ((item.Name.IndexOf("GroupBox") >= 0) || (item.Name.IndexOf("Button") >= 0) || (item.Name.IndexOf("Label_NoVALROREX") >= 0))//屬於按鈕或Label才入List
                {
                    ThereControls.Add(item);
                }
                
                if (item is GroupBox) //屬於GroupBox才遍歷底下所屬的物件
                {
                    foreach (Control item2 in item.Controls)
                    {
                        item2.Font = new System.Drawing.Font("Calibri", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    }
                }
            }
            Sub_DefaultUI newSub_DefaultUI = new Sub_DefaultUI();
            newSub_DefaultUI.DefaultBackground(PictureBox_Background, this, PictureBox_Background.Name, ThereControls, 16, 0, 0);
            // Only the first box gets a white caption here; the other boxes are not changed after
            // DefaultBackground.
            GroupBox_Setting01.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Disables every top-level group box, then enables and fills one box for each detected
        /// entry in order, up to four. It appends to ReferenceComboXList on every call, and it is
        /// called once, from the constructor.
        /// </summary>
        private void DefaultGroup()//GroupBox預設狀態
        {
            foreach (Control control in this.Controls)
            {
                if (control is GroupBox )//預設先把GroupBox停用
                {
                    ((GroupBox)control).Enabled = false;
                }
                else if (control is ComboBox )//預設ComboBox全部清空
                {
                    ((ComboBox)control).Items.Clear();
                    
                }
            }

            // With more than four detected entries only the first four get a box; the rest cannot
            // be assigned a port.
            if(Global.DetectVALROREXList.Count > 0)
            {
                //將抓出來的COM埠放到新List存入，原始的不變
                foreach(string coms in Global.AllCOMportList)
                {
                    EditCOMportList.Add(coms);
                }
                // Example: a count of 3 enables boxes 1 to 3 with indices 0, 1 and 2, and box 4
                // stays disabled with an empty list.
                if (Global.DetectVALROREXList.Count == 1)
                {
                    DefaultBox(GroupBox_Setting01, ComboBox_COMport01, 0);
                }
                else if (Global.DetectVALROREXList.Count == 2)
                {
                    DefaultBox(GroupBox_Setting01, ComboBox_COMport01, 0);
                    DefaultBox(GroupBox_Setting02, ComboBox_COMport02, 1);
                }
                else if (Global.DetectVALROREXList.Count == 3)
                {
                    DefaultBox(GroupBox_Setting01, ComboBox_COMport01, 0);
                    DefaultBox(GroupBox_Setting02, ComboBox_COMport02, 1);
                    DefaultBox(GroupBox_Setting03, ComboBox_COMport03, 2);
                }
                else if (Global.DetectVALROREXList.Count >= 4)
                {
                    DefaultBox(GroupBox_Setting01, ComboBox_COMport01, 0);
                    DefaultBox(GroupBox_Setting02, ComboBox_COMport02, 1);
                    DefaultBox(GroupBox_Setting03, ComboBox_COMport03, 2);
                    DefaultBox(GroupBox_Setting04, ComboBox_COMport04, 3);
                }

                //↑以上就是依據偵測到的ARAID狀態，打開/關閉 GruopBox，和 Combox Item。但下面多做一個動作，就是把先前的連線狀態顯示在COMBOx上面。
                if(Global.ConnectCOMportList.Count > 0)
                {
                    // Saved entries map to boxes by position; an empty string selects the blank
                    // first item, which means SATA.
                    if (Global.ConnectCOMportList.Count == 1)
                    {
                        ComboBox_COMport01.SelectedItem = Global.ConnectCOMportList[0];
                    }
                    else if (Global.ConnectCOMportList.Count == 2)
                    {
                        ComboBox_COMport01.SelectedItem = Global.ConnectCOMportList[0];
                        ComboBox_COMport02.SelectedItem = Global.ConnectCOMportList[1];
                    }
                    else if (Global.ConnectCOMportList.Count == 3)
                    {
                        ComboBox_COMport01.SelectedItem = Global.ConnectCOMportList[0];
                        ComboBox_COMport02.SelectedItem = Global.ConnectCOMportList[1];
                        ComboBox_COMport03.SelectedItem = Global.ConnectCOMportList[2];
                    }
                    else if (Global.ConnectCOMportList.Count >= 4)
                    {

                        ComboBox_COMport01.SelectedItem = Global.ConnectCOMportList[0];
                        ComboBox_COMport02.SelectedItem = Global.ConnectCOMportList[1];
                        ComboBox_COMport03.SelectedItem = Global.ConnectCOMportList[2];
                        ComboBox_COMport04.SelectedItem = Global.ConnectCOMportList[3];
                    }
                }
                // Connect is enabled only when at least one enclosure was detected.
                Button_Connect.Enabled = true;
            }
            else
            {
                Label_NoVALROREX.Visible = true;
                Label_NoVALROREX.Text = "There is no VALROREX ";
                Button_Connect.Enabled = false;
            }
            // Added after the boxes are set up, in box order, so the save loop in
            // Button_Connect_Click can index by box.
            ReferenceComboXList.Add(ComboBox_COMport01);
            ReferenceComboXList.Add(ComboBox_COMport02);
            ReferenceComboXList.Add(ComboBox_COMport03);
            ReferenceComboXList.Add(ComboBox_COMport04);
        }
        /// <summary>
        /// Enables one box, shows the detected model as its caption, and fills the list with a
        /// blank SATA item followed by every known COM port. IndexList must be below
        /// DetectVALROREXList.Count.
        /// </summary>
        private void DefaultBox(GroupBox groupBox, ComboBox comboBox , int IndexList) //組合ComboBox及GroupBox 抽出來用的副處理程式
        {
            groupBox.Enabled = true;//打開GroupBox
            string ModelRename = Global.DetectVALROREXList[IndexList];
            // The check uses > 0, so null characters are stripped and the name trimmed only when
            // one appears after the first position; for example "ABC\0\0" becomes "ABC".
            if (Global.DetectVALROREXList[IndexList].IndexOf("\0") > 0)
            {
                ModelRename = (Global.DetectVALROREXList[IndexList].Replace("\0", "")).Trim();
            }
            groupBox.Text = ModelRename;//製造商名稱帶過來
            // The blank item has empty Text, which ConnectBuild reads as SATA.
            comboBox.Items.Add("");//第一個先空白 讓他選我目前要用sata連線
            foreach(string coms in Global.AllCOMportList)
            {
                comboBox.Items.Add(coms);
            }
        }

        /// <summary>
        /// Appends one SettingPort for a box, and adds that box's duplicate key to SelectItem.
        /// UsingSerialPort is the box index and also indexes SerialPortReferenceList,
        /// OriginalVALROREXName and ARAIDcodeNameList, so each of them must hold an entry at that
        /// index.
        /// </summary>
        private void ConnectBuild(GroupBox groupBox, ComboBox ComboBoxItem , int UsingSerialPort , List<string> SelectItem)//副處理程序
        {
            // An empty combo text means SATA, so no port object is attached.
            if (ComboBoxItem.Text == "")
            {
                COMporType = null;//如果是空值，代表用SATA連線模式
                PortName = "";//將COM Port顯示為空值
                Trans = "SATA";
            }
            else
            {
                COMporType = Global.SerialPortReferenceList[UsingSerialPort];//將全域性的ArrayList抽取位置序號上面 放過去給第一個
                PortName = ComboBoxItem.Text;//抓出真實編號
                Trans = "RS232";
            }

            // ReadSequence comes from the detected name at this box's index, not from the caption
            // shown on screen.
            int SelectIndex =  sub_GetInfo.SelectHDDnumber(Global.OriginalVALROREXName[UsingSerialPort]);
            Global.WannaConnectList.Add(new SettingPort()
            {
                DeviceModel = (groupBox.Text)
                      ,
                TransferMode = (Trans)
                      ,
                COMPort = (PortName)
                      ,
                ObjectPort = COMporType
                      ,
                ReadSequence = SelectIndex
                      ,
                CodeName = Global.ARAIDcodeNameList[UsingSerialPort]
            ,
                SearchingPri = false
                      ,
                SearchingSec = false
            });
            // The duplicate key is the COM name for a serial box and the code name for a SATA box.
            // Two boxes on COM3 therefore collide, while SATA boxes collide only if they share a
            // code name.
            if (COMporType != null)
            {
                // A SerialPort cannot have its PortName changed while open, which is why
                // Button_Connect_Click closes the open ports before this runs.
                Global.SerialPortReferenceList[UsingSerialPort].PortName = ComboBoxItem.Text; //如果連接方式是Serial Port 就做這個動作改變物件的Port Name 成選擇的名稱
                SelectItem.Add(ComboBoxItem.Text);
            }
            else
            {
                SelectItem.Add(Global.ARAIDcodeNameList[UsingSerialPort]);
            }
        }


        /// <summary>
        /// Closes the open ports, builds one SettingPort per enabled box, and rejects duplicate
        /// keys. It then opens the serial ones, saves the choices and closes the dialog.
        /// </summary>
        private void Button_Connect_Click(object sender, EventArgs e)//按下Conntec
        {
            // Visible only when nothing was detected; in that case Connect is also disabled by
            // DefaultGroup.
            if (Label_NoVALROREX.Visible == true)//沒有偵測到ARAID裝置
            {
                this.Close();
            }
            else//有選擇實際ARAID，要切換撰寫模式了
            {
                //(1):將選擇的COM port和設定模式組合起來，放到List可以一次查看
                Global.WannaConnectList.Clear();
                List<string> SelectItem = new List<string>();
                List<string> FinalCheck = new List<string>();
                //先將已開啟的Serial Port全部關閉
                foreach (System.IO.Ports.SerialPort item in Global.SerialPortReferenceList)
                {
                    // Closing first frees each port so it can be renamed and reopened under the
                    // new choice.
                    if (item.IsOpen == true)
                    {
                        item.Close();
                    }
                }

                // Boxes are handled in order 1 to 4, so WannaConnectList and SelectItem follow box
                // order.
                if (GroupBox_Setting01.Enabled == true)
                {
                    ConnectBuild(GroupBox_Setting01,ComboBox_COMport01,0,SelectItem);
                }
                if (GroupBox_Setting02.Enabled == true)
                {
                    ConnectBuild(GroupBox_Setting02, ComboBox_COMport02, 1, SelectItem);
                }
                if (GroupBox_Setting03.Enabled == true)
                {
                    ConnectBuild(GroupBox_Setting03, ComboBox_COMport03, 2, SelectItem);
                }
                if (GroupBox_Setting04.Enabled == true)
                {
                    ConnectBuild(GroupBox_Setting04, ComboBox_COMport04, 3, SelectItem);
                }
                // Example: two boxes on COM3 give SelectItem [COM3, COM3]; Distinct leaves one key
                // against two entries, so the duplicate branch runs.
                FinalCheck = SelectItem.Distinct().ToList();
                if ( Global.WannaConnectList.Count == FinalCheck.Count) //最後重複性沒有，可以執行下去了
                {
                    for (int seeSeriport = 0; seeSeriport < Global.WannaConnectList.Count; seeSeriport++)//發現有需要按照宣告的Com號 直接Open起來排除衝突
                    {
                        // Only RS232 entries carry a port name, so SATA entries are never opened.
                        if (Global.WannaConnectList[seeSeriport].COMPort != "")
                        {
                            Global.WannaConnectList[seeSeriport].ObjectPort.PortName = Global.WannaConnectList[seeSeriport].COMPort;
                            // Parity is chosen by a substring of the model caption; models
                            // matching neither group keep the port object's current parity.
                            if (Global.WannaConnectList[seeSeriport].DeviceModel.IndexOf("M300") >= 0 ||
                                Global.WannaConnectList[seeSeriport].DeviceModel.IndexOf("3500") >= 0)
                            {
                                Global.WannaConnectList[seeSeriport].ObjectPort.Parity = System.IO.Ports.Parity.None;
                            }
                            else
                            if (Global.WannaConnectList[seeSeriport].DeviceModel.IndexOf("5000") >= 0 ||
                                Global.WannaConnectList[seeSeriport].DeviceModel.IndexOf("5200") >= 0 ||
                                Global.WannaConnectList[seeSeriport].DeviceModel.IndexOf("M500") >= 0)
                            {
                                Global.WannaConnectList[seeSeriport].ObjectPort.Parity = System.IO.Ports.Parity.Odd;
                            }
                            // Open throws if the port is missing or held by another program:
                            // the ports opened before it are closed again, every enclosure goes
                            // back to SATA, nothing is saved and the dialog stays open.
                            try
                            {
                                Global.WannaConnectList[seeSeriport].ObjectPort.Open();
                            }
                            catch (Exception ex)
                            {
                                // Every referenced port is closed, so ports opened earlier in this
                                // loop are released.
                                Global.SerialPortReferenceList.ForEach(x => x.Close());
                                Global.WannaConnectList.Clear();
                                new Sub_CheckSATA().WaySATA();
                                MessageBox.Show(ex.Message);
                                return;
                            }
                        }
                    }

                    //將此次連結狀態，寫到Global.ConnectCOMportList List集合裡面
                    Global.ConnectCOMportList.Clear();
                    // The loop is bounded by both counts, so at most four entries are saved; each
                    // is box i's combo text, with "" for SATA.
                    for (int CountVALROREX = 0; CountVALROREX < Global.DetectVALROREXList.Count && CountVALROREX < ReferenceComboXList.Count; CountVALROREX++)
                    {
                        Global.ConnectCOMportList.Add(ReferenceComboXList[CountVALROREX].Text);
                    }
                    //(2):將這次設定後的值，寫到Config裡面
                    Sub_WRconfig wr = new Sub_WRconfig();
                    // Reached only when every chosen port opened and ConnectCOMportList has been
                    // refilled.
                    wr.WriteInI();
                    this.Close();
                }
                else//選擇的COM埠有重複
                {
                    // Nothing is opened or saved and the dialog stays open, and the ports closed
                    // above stay closed, so every enclosure goes back to SATA.
                    Global.WannaConnectList.Clear();
                    new Sub_CheckSATA().WaySATA();
                    MessageBox.Show("VALROREX COM Port can't be same");
                }
            }
        }

        /// <summary>
        /// Leaves WannaConnectList, ConnectCOMportList and the ports as they are; the detection
        /// lists were already refreshed by the constructor.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Wired to Load in the designer, so removing it also means removing that hookup.
        /// </summary>
        private void Form_SerialPort_Load(object sender, EventArgs e)
        {

        }
    }
}
