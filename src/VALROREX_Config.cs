/*
 * Two Windows Forms dialogs that exchange settings with the rest of the program only through
 * static fields on Global. The first dialog loads the on/off strings from Global into six check
 * boxes and a path box. Toggling a box updates a matching Global boolean at once. The Set button
 * writes the strings back, calls Sub_WRconfig.WriteInI and closes the dialog. The second dialog
 * lists COM port names, stores the chosen one in Global.ComPortSelected, and replaces the
 * Global.WannaConnectList entry for the current code name with a new RS232 entry whose serial port
 * it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//SerialPort需要
using System.IO.Ports;
//File所需
using System.IO;
//SQL所需
using Npgsql;
using System.IO.Pipes;
using System.Security.Principal;
//使用中文字圖檔繪字
using System.Drawing.Drawing2D;

namespace QuataRen
{
    #region 開啟ARAID Eye +時，選擇要紀錄訊息的項目
    public class Form_Loginfchoose : Form
    {
        /// <summary>
        /// Holds only the form's four top-level controls (both group boxes, the background picture
        /// box and the Set button), not the check boxes nested inside groupBox1.
        /// </summary>
        List<Control> ThereControls = new List<Control>();
        public Form_Loginfchoose()
        {
            InitializeComponent();

            // This must run after InitializeComponent because it writes to the check boxes. Every
            // box starts Checked, and setting a box to the value it already has raises no
            // CheckedChanged. So only "off" values reach the handlers, which is why RS232Info is
            // assigned here directly for both values.
            checkinfo();

            foreach (Control eachControl in this.Controls)
            {
                ThereControls.Add(eachControl);
            }

            Sub_DefaultUI newBackground = new Sub_DefaultUI();
            // The control list must be filled before this call so it sees every top-level control.
            newBackground.DefaultBackground(this.PictureBox_Background, this, PictureBox_Background.Name, ThereControls, 15, 0, 0);


            button1.ForeColor = Color.Black;
        }

        /// <summary>
        /// Copies each Global setting into its box. Any value other than exactly "on" or "off"
        /// leaves the box at its designer default, which is checked.
        /// </summary>
        private void checkinfo()
        {
            if (Global.rebuild == "on")
            {
                this.checkBox_rebuild.Checked = true;
            }
            else if (Global.rebuild == "off")
            {
                this.checkBox_rebuild.Checked = false;
            }

            if (Global.RS232 == "on")
            {
                this.checkBox_RS232.Checked = true;
                Global.RS232Info = true;
            }
            else if (Global.RS232 == "off")
            {
                this.checkBox_RS232.Checked = false;
                Global.RS232Info = false;
            }

            if (Global.Fan == "on")
            {
                this.checkBox_Fan.Checked = true;
            }
            else if (Global.Fan == "off")
            {
                this.checkBox_Fan.Checked = false;
            }

            if (Global.Temperature == "on")
            {
                this.checkBox_Temperature.Checked = true;
            }
            else if (Global.Temperature == "off")
            {
                this.checkBox_Temperature.Checked = false;
            }

            if (Global.HDDIR == "on")
            {
                this.checkBox_HDD.Checked = true;
            }
            else if (Global.HDDIR == "off")
            {
                this.checkBox_HDD.Checked = false;
            }

            if (Global.SMART == "on")
            {
                this.checkBox_smart.Checked = true;
            }
            else if (Global.SMART == "off")
            {
                this.checkBox_smart.Checked = false;
            }

            // An empty path or the literal "</Loginfo>" counts as unset, so the box shows the
            // default folder. Any other text, even a single space, is shown as it is.
            if (Global.SMARTPATH != "</Loginfo>" && Global.SMARTPATH != "")
            {
                this.SMARTPATH_Textbox.Text = Global.SMARTPATH;
            }
            else
                this.SMARTPATH_Textbox.Text = "C:\\Users\\user\\Documents\\";
        }

        /// <summary>
        /// These handlers write the Global *Info flags on every toggle, even if the dialog is later
        /// closed without Set. The on/off strings change only in button1_Click.
        /// </summary>
        private void checkBox_rebuild_CheckedChanged(object sender, EventArgs e)
        {
            if(this.checkBox_rebuild.Checked)
            {
                Global.rebuildInfo = true;
            }
            else
            {
                Global.rebuildInfo = false;
            }
        }

        private void checkBox_RS232_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_RS232.Checked)
            {
                Global.RS232Info = true;
            }
            else
            {
                Global.RS232Info = false;
            }
        }

        /// <summary>
        /// Turns each box into "on" or "off" on Global, then persists them. WriteInI must come
        /// after these assignments, or it would save the old values. Closing the window any other
        /// way skips both steps.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.checkBox_rebuild.Checked)
            {
                Global.rebuild = "on";
            }
            else
            {
                Global.rebuild = "off";
            }

            if (this.checkBox_RS232.Checked)
            {
                Global.RS232 = "on";
            }
            else
            {
                Global.RS232 = "off";
            }

            if (this.checkBox_Fan.Checked)
            {
                Global.Fan = "on";
            }
            else
            {
                Global.Fan = "off";
            }

            if (this.checkBox_Temperature.Checked)
            {
                Global.Temperature = "on";
            }
            else
            {
                Global.Temperature = "off";
            }

            if (this.checkBox_HDD.Checked)
            {
                Global.HDDIR = "on";
            }
            else
            {
                Global.HDDIR = "off";
            }

            if (this.checkBox_smart.Checked)
            {
                Global.SMART = "on";
            }
            else
            {
                Global.SMART = "off";
            }

            // The text is stored unchecked. If it is empty, the next opening of this dialog shows
            // the default folder again.
            Global.SMARTPATH = this.SMARTPATH_Textbox.Text;

            Sub_WRconfig newWriteConfig = new Sub_WRconfig();
            newWriteConfig.WriteInI();

            this.Close();
        }

        /// <summary>
        /// Same pattern as the rebuild handler: Checked true sets FanInfo, false clears it.
        /// </summary>
        private void checkBox_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Fan.Checked)
            {
                Global.FanInfo = true;
            }
            else
            {
                Global.FanInfo = false;
            }
        }

        /// <summary>
        /// Mirrors the Temperature box into TemperatureInfo on each toggle.
        /// </summary>
        private void checkBox_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_Temperature.Checked)
            {
                Global.TemperatureInfo = true;
            }
            else
            {
                Global.TemperatureInfo = false;
            }
        }

        /// <summary>
        /// Mirrors the HDD insert/remove box into HDDIRInfo on each toggle.
        /// </summary>
        private void checkBox_HDD_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_HDD.Checked)
            {
                Global.HDDIRInfo = true;
            }
            else
            {
                Global.HDDIRInfo = false;
            }
        }

        /// <summary>
        /// Mirrors the SMART box into SMARTInfo on each toggle.
        /// </summary>
        private void checkBox_smart_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_smart.Checked)
            {
                Global.SMARTInfo = true;
            }
            else
            {
                Global.SMARTInfo = false;
            }
        }
        #region 畫面
        #region Controls (宣告區)
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is never assigned in this class, so only the base disposal runs here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 選擇箱
        private CheckBox checkBox_rebuild;
        private CheckBox checkBox_RS232;
        private CheckBox checkBox_Fan;
        private CheckBox checkBox_Temperature;
        private CheckBox checkBox_HDD;
        private CheckBox checkBox_smart;
        #endregion

        #region Set按鈕
        private Button button1;
        #endregion

        #region GroupBox
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        #endregion
        #region 系統參數
        private PictureBox PictureBox_Background;	//控制項的背景
        private TextBox SMARTPATH_Textbox;
        private Label label1;
        #endregion
        #endregion
        #region Controls (實作區)
        /// <summary>
        /// All six check boxes start checked. They are placed in groupBox1, while the path label
        /// and text box are placed in groupBox2.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_rebuild = new System.Windows.Forms.CheckBox();
            this.checkBox_RS232 = new System.Windows.Forms.CheckBox();
            this.checkBox_Fan = new System.Windows.Forms.CheckBox();
            this.checkBox_Temperature = new System.Windows.Forms.CheckBox();
            this.checkBox_HDD = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.PictureBox_Background = new System.Windows.Forms.PictureBox();
            this.checkBox_smart = new System.Windows.Forms.CheckBox();
            this.SMARTPATH_Textbox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_rebuild
            // 
            this.checkBox_rebuild.AutoSize = true;
            this.checkBox_rebuild.Checked = true;
            this.checkBox_rebuild.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_rebuild.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_rebuild.Location = new System.Drawing.Point(33, 40);
            this.checkBox_rebuild.Name = "checkBox_rebuild";
            this.checkBox_rebuild.Size = new System.Drawing.Size(70, 19);
            this.checkBox_rebuild.TabIndex = 0;
            this.checkBox_rebuild.Text = "Rebuild";
            this.checkBox_rebuild.UseVisualStyleBackColor = true;
            this.checkBox_rebuild.CheckedChanged += new System.EventHandler(this.checkBox_rebuild_CheckedChanged);
            // 
            // checkBox_RS232
            // 
            this.checkBox_RS232.AutoSize = true;
            this.checkBox_RS232.Checked = true;
            this.checkBox_RS232.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_RS232.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_RS232.Location = new System.Drawing.Point(33, 93);
            this.checkBox_RS232.Name = "checkBox_RS232";
            this.checkBox_RS232.Size = new System.Drawing.Size(64, 19);
            this.checkBox_RS232.TabIndex = 1;
            this.checkBox_RS232.Text = "RS232";
            this.checkBox_RS232.UseVisualStyleBackColor = true;
            this.checkBox_RS232.CheckedChanged += new System.EventHandler(this.checkBox_RS232_CheckedChanged);
            // 
            // checkBox_Fan
            // 
            this.checkBox_Fan.AutoSize = true;
            this.checkBox_Fan.Checked = true;
            this.checkBox_Fan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Fan.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_Fan.Location = new System.Drawing.Point(33, 135);
            this.checkBox_Fan.Name = "checkBox_Fan";
            this.checkBox_Fan.Size = new System.Drawing.Size(82, 19);
            this.checkBox_Fan.TabIndex = 2;
            this.checkBox_Fan.Text = "Fan Error";
            this.checkBox_Fan.UseVisualStyleBackColor = true;
            this.checkBox_Fan.CheckedChanged += new System.EventHandler(this.checkBox_Fan_CheckedChanged);
            // 
            // checkBox_Temperature
            // 
            this.checkBox_Temperature.AutoSize = true;
            this.checkBox_Temperature.Checked = true;
            this.checkBox_Temperature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Temperature.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_Temperature.Location = new System.Drawing.Point(176, 39);
            this.checkBox_Temperature.Name = "checkBox_Temperature";
            this.checkBox_Temperature.Size = new System.Drawing.Size(133, 19);
            this.checkBox_Temperature.TabIndex = 3;
            this.checkBox_Temperature.Text = "Temperature Error";
            this.checkBox_Temperature.UseVisualStyleBackColor = true;
            this.checkBox_Temperature.CheckedChanged += new System.EventHandler(this.checkBox_Temperature_CheckedChanged);
            // 
            // checkBox_HDD
            // 
            this.checkBox_HDD.AutoSize = true;
            this.checkBox_HDD.Checked = true;
            this.checkBox_HDD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_HDD.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_HDD.Location = new System.Drawing.Point(176, 92);
            this.checkBox_HDD.Name = "checkBox_HDD";
            this.checkBox_HDD.Size = new System.Drawing.Size(150, 19);
            this.checkBox_HDD.TabIndex = 4;
            this.checkBox_HDD.Text = "HDD Insert / Remove";
            this.checkBox_HDD.UseVisualStyleBackColor = true;
            this.checkBox_HDD.CheckedChanged += new System.EventHandler(this.checkBox_HDD_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(179, 313);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 31);
            this.button1.TabIndex = 5;
            this.button1.Text = "Set";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PictureBox_Background
            // 
            this.PictureBox_Background.BackColor = System.Drawing.SystemColors.Control;
            this.PictureBox_Background.Location = new System.Drawing.Point(12, 384);
            this.PictureBox_Background.Name = "PictureBox_Background";
            this.PictureBox_Background.Size = new System.Drawing.Size(25, 32);
            this.PictureBox_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Background.TabIndex = 37;
            this.PictureBox_Background.TabStop = false;
            // 
            // checkBox_smart
            // 
            this.checkBox_smart.AutoSize = true;
            this.checkBox_smart.Checked = true;
            this.checkBox_smart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_smart.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.checkBox_smart.Location = new System.Drawing.Point(176, 135);
            this.checkBox_smart.Name = "checkBox_smart";
            this.checkBox_smart.Size = new System.Drawing.Size(75, 19);
            this.checkBox_smart.TabIndex = 38;
            this.checkBox_smart.Text = "SMART";
            this.checkBox_smart.UseVisualStyleBackColor = true;
            this.checkBox_smart.CheckedChanged += new System.EventHandler(this.checkBox_smart_CheckedChanged);
            // 
            // SMARTPATH_Textbox
            // 
            this.SMARTPATH_Textbox.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.SMARTPATH_Textbox.Location = new System.Drawing.Point(120, 40);
            this.SMARTPATH_Textbox.Name = "SMARTPATH_Textbox";
            this.SMARTPATH_Textbox.Size = new System.Drawing.Size(215, 25);
            this.SMARTPATH_Textbox.TabIndex = 39;
            this.SMARTPATH_Textbox.Text = "C:\\Users\\user\\Documents\\";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(26, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 15);
            this.label1.TabIndex = 40;
            this.label1.Text = "SMART Path:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_rebuild);
            this.groupBox1.Controls.Add(this.checkBox_RS232);
            this.groupBox1.Controls.Add(this.checkBox_Fan);
            this.groupBox1.Controls.Add(this.checkBox_smart);
            this.groupBox1.Controls.Add(this.checkBox_Temperature);
            this.groupBox1.Controls.Add(this.checkBox_HDD);
            this.groupBox1.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox1.Location = new System.Drawing.Point(40, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 182);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Log Message Settings";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.SMARTPATH_Textbox);
            this.groupBox2.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupBox2.Location = new System.Drawing.Point(40, 208);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 85);
            this.groupBox2.TabIndex = 42;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SMART Path";
            // 
            // Form_Loginfchoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 381);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PictureBox_Background);
            this.Controls.Add(this.button1);
            this.Name = "Form_Loginfchoose";
            this.Text = "Log Information";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }

    #endregion

    #region 選擇要連的 Com Port
    public class Form_ConnectComPort : Form
    {
        #region 初始化
        List<Control> ThereControls = new List<Control>();	//放入所有的Control 作為改變背景大小時, 改變 Control 的參考依據
        /// <summary>
        /// List.Sort reorders the caller's own list with the default string comparer, so port names
        /// sort as text. For example, "COM1", "COM10" and "COM2" come out in that order.
        /// </summary>
        public Form_ConnectComPort(List<string> ComPortList)
        {
            InitializeComponent();

            // The designer sets View.Details. Switching to View.List here shows the names as plain
            // items without column headers.
            ComPortList.Sort();
            //清空ListView的內容
            this.ListView_ComPort.Clear();

            //改變檢視的方式
            this.ListView_ComPort.View = View.List;

            //加入格線
            this.ListView_ComPort.GridLines = true;

            // Each name becomes one item, so a name that appears twice in the input is listed
            // twice.
            foreach (string eachComport in ComPortList)
            {
                this.ListView_ComPort.Items.Add(eachComport);
            }

            foreach (Control eachControl in this.Controls)
            {
                ThereControls.Add(eachControl);
            }

            Sub_DefaultUI newBackground = new Sub_DefaultUI();
            newBackground.DefaultBackground(this.PictureBox_Background, this, PictureBox_Background.Name, ThereControls, 15, 0, 0);

        }
        #endregion

        #region 連線Comport
        /// <summary>
        /// Expects Global.COMportSelectNumber to be a valid index into ARAIDcodeNameList,
        /// DetectVALROREXList and SerialPortReferenceList, and ComPortSelected to be set. FindAll
        /// returns a new list, so the earlier entries for this code name are still held in previous
        /// after RemoveAll drops them.
        /// </summary>
        private void ConnectProcess()
        {
            //Update to our device model list
            List<SettingPort> previous = Global.WannaConnectList.FindAll(x => x.CodeName == Global.ARAIDcodeNameList[Global.COMportSelectNumber]);
            Global.WannaConnectList.RemoveAll(x => x.CodeName == Global.ARAIDcodeNameList[Global.COMportSelectNumber]);
            Global.WannaConnectList.Add(new SettingPort
            {
                DeviceModel = Global.DetectVALROREXList[Global.COMportSelectNumber],
                COMPort = Global.ComPortSelected,
                ObjectPort = Global.SerialPortReferenceList[Global.COMportSelectNumber],//Connect先搜尋那個PORT要查詢的話，先輸入Com Port
                ReadSequence = Global.OriginalSelectNumber,
                CodeName = Global.ARAIDcodeNameList[Global.COMportSelectNumber],
                TransferMode = "RS232"
            });
            // The new entry was just appended, so it is always the last one.
            int connectIndex = Global.WannaConnectList.Count - 1;

            try
            {
                // PortName is assigned before Open so the referenced SerialPort object opens the
                // port chosen in the list.
                Global.WannaConnectList[connectIndex].ObjectPort.PortName = Global.ComPortSelected;//Connect先搜尋那個PORT要查詢的話，先輸入Com Port

                if (!Global.WannaConnectList[connectIndex].ObjectPort.IsOpen)
                {

                    // Parity is picked by substring in the model name, with the None branch tested
                    // first. A model containing "M300" or "3500" gets Parity.None. One containing
                    // "5000", "5200" or "M500" gets Parity.Odd. Any other model keeps whatever
                    // parity the port object already has.
                    if ((Global.WannaConnectList[connectIndex].DeviceModel.IndexOf("M300") >= 0 || Global.WannaConnectList[connectIndex].DeviceModel.IndexOf("3500") >= 0))
                    {
                        Global.WannaConnectList[connectIndex].ObjectPort.Parity = Parity.None;//M300的Port才能開,判斷M300
                    }
                    else if ((Global.WannaConnectList[connectIndex].DeviceModel.IndexOf("5000") >= 0 || Global.WannaConnectList[connectIndex].DeviceModel.IndexOf("5200") >= 0 || Global.WannaConnectList[connectIndex].DeviceModel.IndexOf("M500") >= 0))
                    {
                        Global.WannaConnectList[connectIndex].ObjectPort.Parity = Parity.Odd;//M500的Port才能開
                    }

                    // A port that cannot be opened (missing, or held by another program) takes the
                    // entry out again and gives the enclosure back its earlier entry.
                    Global.WannaConnectList[connectIndex].ObjectPort.Open();//連線

                }
            }
            catch (Exception ex)
            {
                // The earlier entries are appended at the end, so their position in
                // WannaConnectList can differ from where they were before.
                Global.WannaConnectList.RemoveAt(connectIndex);
                Global.WannaConnectList.AddRange(previous);
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 按鈕 => 連線
        /// <summary>
        /// Only the first selected item is used. Every existing entry is compared with the chosen
        /// port name, and any match marks it as a duplicate.
        /// </summary>
        private void Button_Connect_Click(object sender, EventArgs e)
        {
            bool Duplicated = false;
            if (this.ListView_ComPort.SelectedItems.Count > 0)
            {
                //選中哪一行
                int selectRow = this.ListView_ComPort.SelectedItems[0].Index;

                //取得選中的Comport
                Global.ComPortSelected = this.ListView_ComPort.Items[selectRow].Text;

                for (int i = 0; i < Global.WannaConnectList.Count; i++)
                {
                    if (Global.WannaConnectList[i].COMPort == Global.ComPortSelected)
                    {
                        Duplicated = true;
                    }
                }

                // The dialog closes whenever ConnectProcess was called, even if opening the port
                // failed. ConnectProcess handles that exception itself and shows its message.
                if (Global.ComPortSelected != "" && !Duplicated)
                {
                    ConnectProcess();//連線

                    this.Close();
                }
                else
                {
                    MessageBox.Show("The COM Port already connected");
                }
            }
            else
            {
                MessageBox.Show("Select a COM Port Please");
            }

        }
        #endregion

        #region 畫面
        #region Controls (宣告區)
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Control 建構
        private PictureBox PictureBox_Background;	//控制項的背景
        #endregion
        #region ListView (COM Ports)
        private ListView ListView_ComPort;	//顯示所有可連線的 COMPort
        #endregion
        #region 按鈕 => 連接COMPort
        private Button Button_Connect;		//按鈕 => 連接COMPort
        #endregion
        #endregion

        #region Controls (實作區)
        /// <summary>
        /// Builds a fixed tool window centred on its parent, with the port list above the Connect
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.ListView_ComPort = new System.Windows.Forms.ListView();
            this.Button_Connect = new System.Windows.Forms.Button();
            this.PictureBox_Background = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).BeginInit();
            this.SuspendLayout();
            // 
            // ListView_ComPort
            // 
            this.ListView_ComPort.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.ListView_ComPort.GridLines = true;
            this.ListView_ComPort.HideSelection = false;
            this.ListView_ComPort.Location = new System.Drawing.Point(31, 12);
            this.ListView_ComPort.Name = "ListView_ComPort";
            this.ListView_ComPort.Size = new System.Drawing.Size(122, 217);
            this.ListView_ComPort.TabIndex = 0;
            this.ListView_ComPort.UseCompatibleStateImageBehavior = false;
            this.ListView_ComPort.View = System.Windows.Forms.View.Details;
            // 
            // Button_Connect
            // 
            this.Button_Connect.Font = new System.Drawing.Font("新細明體", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.Button_Connect.Location = new System.Drawing.Point(51, 245);
            this.Button_Connect.Name = "Button_Connect";
            this.Button_Connect.Size = new System.Drawing.Size(75, 23);
            this.Button_Connect.TabIndex = 24;
            this.Button_Connect.Text = "Connect";
            this.Button_Connect.UseVisualStyleBackColor = true;
            this.Button_Connect.Click += new System.EventHandler(this.Button_Connect_Click);
            // 
            // PictureBox_Background
            // 
            this.PictureBox_Background.BackColor = System.Drawing.SystemColors.Control;
            this.PictureBox_Background.Location = new System.Drawing.Point(12, 236);
            this.PictureBox_Background.Name = "PictureBox_Background";
            this.PictureBox_Background.Size = new System.Drawing.Size(25, 32);
            this.PictureBox_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Background.TabIndex = 36;
            this.PictureBox_Background.TabStop = false;
            // 
            // Form_ConnectComPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 290);
            this.Controls.Add(this.PictureBox_Background);
            this.Controls.Add(this.Button_Connect);
            this.Controls.Add(this.ListView_ComPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_ConnectComPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect ComPort";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
    #endregion
}
