namespace QuataRen
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.PictureBox_Background = new System.Windows.Forms.PictureBox();
            this.Panel_Tmp02 = new System.Windows.Forms.Panel();
            this.Panel_ShowDevice = new System.Windows.Forms.Panel();
            this.Panel_ShowData = new System.Windows.Forms.Panel();
            this.PictureBox_Vertical01 = new System.Windows.Forms.PictureBox();
            this.Button_Active = new System.Windows.Forms.Button();
            this.PictureBox_User = new System.Windows.Forms.PictureBox();
            this.PictureBox_HDD01 = new System.Windows.Forms.PictureBox();
            this.Label_HDD01 = new System.Windows.Forms.Label();
            this.PictureBox_HDD02 = new System.Windows.Forms.PictureBox();
            this.Label_HDD02 = new System.Windows.Forms.Label();
            this.PictureBox_HDD03 = new System.Windows.Forms.PictureBox();
            this.Label_HDD03 = new System.Windows.Forms.Label();
            this.PictureBox_HDD04 = new System.Windows.Forms.PictureBox();
            this.Label_HDD04 = new System.Windows.Forms.Label();
            this.Label_Title = new System.Windows.Forms.Label();
            this.label_Drive_Model = new System.Windows.Forms.Label();
            this.label_T_Temperature = new System.Windows.Forms.Label();
            this.label_T_Health = new System.Windows.Forms.Label();
            this.label_T_Buzzer = new System.Windows.Forms.Label();
            this.aGauge_Temperature = new AJBauer.AGauge();
            this.aGauge_Health = new AJBauer.AGauge();
            this.Label_Temperature = new System.Windows.Forms.Label();
            this.GroupBox_Buzzer = new System.Windows.Forms.GroupBox();
            this.RadioButton_BuzzerOn = new System.Windows.Forms.RadioButton();
            this.RadioButton_BuzzerOff = new System.Windows.Forms.RadioButton();
            this.label_T_Rebuilding = new System.Windows.Forms.Label();
            this.Label_Rebuilding = new System.Windows.Forms.Label();
            this.MyProgressBar_Rebuild = new QuataRen.MyProgressBar();
            this.label_T_PriHDD = new System.Windows.Forms.Label();
            this.PictureBox_PriHDDbar = new System.Windows.Forms.PictureBox();
            this.Label_PriHDD = new System.Windows.Forms.Label();
            this.label_T_SecHDD = new System.Windows.Forms.Label();
            this.PictureBox_SecHDDbar = new System.Windows.Forms.PictureBox();
            this.Label_SecHDD = new System.Windows.Forms.Label();
            this.Panel_HDDstate = new System.Windows.Forms.Panel();
            this.CheckBox_PriOK = new System.Windows.Forms.CheckBox();
            this.CheckBox_PriOff = new System.Windows.Forms.CheckBox();
            this.CheckBox_PriFail = new System.Windows.Forms.CheckBox();
            this.CheckBox_SecOK = new System.Windows.Forms.CheckBox();
            this.CheckBox_SecOff = new System.Windows.Forms.CheckBox();
            this.CheckBox_SecFail = new System.Windows.Forms.CheckBox();
            this.PictureBox_DataBar01 = new System.Windows.Forms.PictureBox();
            this.PictureBox_DataBar02 = new System.Windows.Forms.PictureBox();
            this.PictureBox_DataBar03 = new System.Windows.Forms.PictureBox();
            this.PictureBox_DataBar04 = new System.Windows.Forms.PictureBox();
            this.PictureBox_DataBar05 = new System.Windows.Forms.PictureBox();
            this.PictureBox_DataBar06 = new System.Windows.Forms.PictureBox();
            this.Label_T_PortStatu = new System.Windows.Forms.Label();
            this.Label_T_DriveLetter = new System.Windows.Forms.Label();
            this.Label_T_WorkingTime = new System.Windows.Forms.Label();
            this.Label_T_Support = new System.Windows.Forms.Label();
            this.Label_T_SerialNumber = new System.Windows.Forms.Label();
            this.Label_T_Capacity = new System.Windows.Forms.Label();
            this.Label_T_Fireware = new System.Windows.Forms.Label();
            this.Label_T_RAIDmode = new System.Windows.Forms.Label();
            this.Label_T_SystemStatu = new System.Windows.Forms.Label();
            this.Label_T_Fan = new System.Windows.Forms.Label();
            this.Label_SerialPortStatus = new System.Windows.Forms.Label();
            this.Label_DriveLetter = new System.Windows.Forms.Label();
            this.Label_WorkingTime = new System.Windows.Forms.Label();
            this.Label_Support = new System.Windows.Forms.Label();
            this.Label_Fireware = new System.Windows.Forms.Label();
            this.Label_TransferMode = new System.Windows.Forms.Label();
            this.Label_SystemStatus = new System.Windows.Forms.Label();
            this.Label_Fan = new System.Windows.Forms.Label();
            this.Label_SerialNumber = new System.Windows.Forms.Label();
            this.Label_Capacity = new System.Windows.Forms.Label();
            this.TabControl_Info = new System.Windows.Forms.TabControl();
            this.TabPage_SMART = new System.Windows.Forms.TabPage();
            this.TabPage_PhysicalInfo = new System.Windows.Forms.TabPage();
            this.ListView_SMART = new System.Windows.Forms.ListView();
            this.ListView_DeviceInfo = new System.Windows.Forms.ListView();
            this.Label_Info01 = new System.Windows.Forms.Label();
            this.TextBox_PIOmode = new System.Windows.Forms.TextBox();
            this.Label_Info02 = new System.Windows.Forms.Label();
            this.TextBox_Minor = new System.Windows.Forms.TextBox();
            this.Label_Info03 = new System.Windows.Forms.Label();
            this.TextBox_Major = new System.Windows.Forms.TextBox();
            this.Label_Info04 = new System.Windows.Forms.Label();
            this.TextBox_Features = new System.Windows.Forms.TextBox();
            this.Label_Info05 = new System.Windows.Forms.Label();
            this.TextBox_Systemode = new System.Windows.Forms.TextBox();
            this.Label_Info06 = new System.Windows.Forms.Label();
            this.TextBox_ModelName = new System.Windows.Forms.TextBox();
            this.Label_Info07 = new System.Windows.Forms.Label();
            this.TextBox_SystemCapacity = new System.Windows.Forms.TextBox();
            this.Label_Info08 = new System.Windows.Forms.Label();
            this.TextBox_RAIDmode = new System.Windows.Forms.TextBox();
            this.Label_Info09 = new System.Windows.Forms.Label();
            this.TextBox_Temperature = new System.Windows.Forms.TextBox();
            this.Label_Info10 = new System.Windows.Forms.Label();
            this.TextBox_ModelHDD1 = new System.Windows.Forms.TextBox();
            this.Label_Info11 = new System.Windows.Forms.Label();
            this.TextBox_PriCapacity = new System.Windows.Forms.TextBox();
            this.Label_Info12 = new System.Windows.Forms.Label();
            this.TextBox_PriSerialNumber = new System.Windows.Forms.TextBox();
            this.Label_Info13 = new System.Windows.Forms.Label();
            this.TextBox_ModelHDD2 = new System.Windows.Forms.TextBox();
            this.Label_Info14 = new System.Windows.Forms.Label();
            this.TextBox_SecCapacity = new System.Windows.Forms.TextBox();
            this.Label_Info15 = new System.Windows.Forms.Label();
            this.TextBox_SecSerialNumber = new System.Windows.Forms.TextBox();
            this.RichTextBox_Event = new System.Windows.Forms.RichTextBox();
            this.Label_Resolution = new System.Windows.Forms.Label();
            this.Panel_Debug = new System.Windows.Forms.Panel();
            this.ComboBox_MainHDD = new System.Windows.Forms.ComboBox();
            this.Button_Form2 = new System.Windows.Forms.Button();
            this.Button_DBtest = new System.Windows.Forms.Button();
            this.ListView_Debug = new System.Windows.Forms.ListView();
            this.RichTextBox_Debug01 = new System.Windows.Forms.RichTextBox();
            this.RichTextBox_Debug02 = new System.Windows.Forms.RichTextBox();
            this.MenuItem_Device = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNext01 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNext02 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNext03 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNext04 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNext05 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_SerialPort = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ConnectComPort = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_HealthSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_LogInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Email = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_AlwaysActive = new System.Windows.Forms.ToolStripMenuItem();
            this.Timer_Monitor = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MenuStrip_Main
            // 
            this.MenuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip_Main.Name = "MenuStrip_Main";
            this.MenuStrip_Main.Size = new System.Drawing.Size(1280, 24);
            // 
            // PictureBox_Background
            // 
            this.PictureBox_Background.Location = new System.Drawing.Point(5, 25);
            this.PictureBox_Background.Name = "PictureBox_Background";
            this.PictureBox_Background.Size = new System.Drawing.Size(1270, 730);
            this.PictureBox_Background.TabStop = false;
            // 
            // Panel_Tmp02
            // 
            this.Panel_Tmp02.Location = new System.Drawing.Point(0, 0);
            this.Panel_Tmp02.Name = "Panel_Tmp02";
            this.Panel_Tmp02.Size = new System.Drawing.Size(705, 730);
            // 
            // Panel_ShowDevice
            // 
            this.Panel_ShowDevice.Location = new System.Drawing.Point(0, 0);
            this.Panel_ShowDevice.Name = "Panel_ShowDevice";
            this.Panel_ShowDevice.Size = new System.Drawing.Size(200, 720);
            // 
            // Panel_ShowData
            // 
            this.Panel_ShowData.Location = new System.Drawing.Point(215, 0);
            this.Panel_ShowData.Name = "Panel_ShowData";
            this.Panel_ShowData.Size = new System.Drawing.Size(485, 725);
            // 
            // PictureBox_Vertical01
            // 
            this.PictureBox_Vertical01.Location = new System.Drawing.Point(205, 10);
            this.PictureBox_Vertical01.Name = "PictureBox_Vertical01";
            this.PictureBox_Vertical01.Size = new System.Drawing.Size(4, 700);
            this.PictureBox_Vertical01.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Vertical01.TabStop = false;
            // 
            // Button_Active
            // 
            this.Button_Active.Location = new System.Drawing.Point(60, 690);
            this.Button_Active.Name = "Button_Active";
            this.Button_Active.Size = new System.Drawing.Size(80, 26);
            this.Button_Active.Text = "Active";
            // 
            // PictureBox_User
            // 
            this.PictureBox_User.Location = new System.Drawing.Point(68, 15);
            this.PictureBox_User.Name = "PictureBox_User";
            this.PictureBox_User.Size = new System.Drawing.Size(64, 64);
            this.PictureBox_User.TabStop = false;
            // 
            // PictureBox_HDD01
            // 
            this.PictureBox_HDD01.Location = new System.Drawing.Point(68, 110);
            this.PictureBox_HDD01.Name = "PictureBox_HDD01";
            this.PictureBox_HDD01.Size = new System.Drawing.Size(64, 64);
            this.PictureBox_HDD01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox_HDD01.TabStop = false;
            this.PictureBox_HDD01.Click += new System.EventHandler(this.Device_Click);
            // 
            // Label_HDD01
            // 
            this.Label_HDD01.Location = new System.Drawing.Point(55, 180);
            this.Label_HDD01.Name = "Label_HDD01";
            this.Label_HDD01.Text = "";
            this.Label_HDD01.AutoSize = true;
            this.Label_HDD01.BackColor = System.Drawing.Color.Transparent;
            this.Label_HDD01.ForeColor = System.Drawing.Color.White;
            this.Label_HDD01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label_HDD01.Click += new System.EventHandler(this.Device_Click);
            // 
            // PictureBox_HDD02
            // 
            this.PictureBox_HDD02.Location = new System.Drawing.Point(68, 260);
            this.PictureBox_HDD02.Name = "PictureBox_HDD02";
            this.PictureBox_HDD02.Size = new System.Drawing.Size(64, 64);
            this.PictureBox_HDD02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox_HDD02.TabStop = false;
            this.PictureBox_HDD02.Click += new System.EventHandler(this.Device_Click);
            // 
            // Label_HDD02
            // 
            this.Label_HDD02.Location = new System.Drawing.Point(55, 330);
            this.Label_HDD02.Name = "Label_HDD02";
            this.Label_HDD02.Text = "";
            this.Label_HDD02.AutoSize = true;
            this.Label_HDD02.BackColor = System.Drawing.Color.Transparent;
            this.Label_HDD02.ForeColor = System.Drawing.Color.White;
            this.Label_HDD02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label_HDD02.Click += new System.EventHandler(this.Device_Click);
            // 
            // PictureBox_HDD03
            // 
            this.PictureBox_HDD03.Location = new System.Drawing.Point(68, 410);
            this.PictureBox_HDD03.Name = "PictureBox_HDD03";
            this.PictureBox_HDD03.Size = new System.Drawing.Size(64, 64);
            this.PictureBox_HDD03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox_HDD03.TabStop = false;
            this.PictureBox_HDD03.Click += new System.EventHandler(this.Device_Click);
            // 
            // Label_HDD03
            // 
            this.Label_HDD03.Location = new System.Drawing.Point(55, 480);
            this.Label_HDD03.Name = "Label_HDD03";
            this.Label_HDD03.Text = "";
            this.Label_HDD03.AutoSize = true;
            this.Label_HDD03.BackColor = System.Drawing.Color.Transparent;
            this.Label_HDD03.ForeColor = System.Drawing.Color.White;
            this.Label_HDD03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label_HDD03.Click += new System.EventHandler(this.Device_Click);
            // 
            // PictureBox_HDD04
            // 
            this.PictureBox_HDD04.Location = new System.Drawing.Point(68, 560);
            this.PictureBox_HDD04.Name = "PictureBox_HDD04";
            this.PictureBox_HDD04.Size = new System.Drawing.Size(64, 64);
            this.PictureBox_HDD04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureBox_HDD04.TabStop = false;
            this.PictureBox_HDD04.Click += new System.EventHandler(this.Device_Click);
            // 
            // Label_HDD04
            // 
            this.Label_HDD04.Location = new System.Drawing.Point(55, 630);
            this.Label_HDD04.Name = "Label_HDD04";
            this.Label_HDD04.Text = "";
            this.Label_HDD04.AutoSize = true;
            this.Label_HDD04.BackColor = System.Drawing.Color.Transparent;
            this.Label_HDD04.ForeColor = System.Drawing.Color.White;
            this.Label_HDD04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label_HDD04.Click += new System.EventHandler(this.Device_Click);
            // 
            // Label_Title
            // 
            this.Label_Title.Location = new System.Drawing.Point(10, 5);
            this.Label_Title.Name = "Label_Title";
            this.Label_Title.Text = "";
            this.Label_Title.AutoSize = true;
            this.Label_Title.BackColor = System.Drawing.Color.Transparent;
            this.Label_Title.ForeColor = System.Drawing.Color.White;
            // 
            // label_Drive_Model
            // 
            this.label_Drive_Model.Location = new System.Drawing.Point(10, 40);
            this.label_Drive_Model.Name = "label_Drive_Model";
            this.label_Drive_Model.Text = "";
            this.label_Drive_Model.AutoSize = true;
            this.label_Drive_Model.BackColor = System.Drawing.Color.Transparent;
            this.label_Drive_Model.ForeColor = System.Drawing.Color.White;
            // 
            // label_T_Temperature
            // 
            this.label_T_Temperature.Location = new System.Drawing.Point(45, 70);
            this.label_T_Temperature.Name = "label_T_Temperature";
            this.label_T_Temperature.Text = "Temperature";
            this.label_T_Temperature.AutoSize = true;
            this.label_T_Temperature.BackColor = System.Drawing.Color.Transparent;
            this.label_T_Temperature.ForeColor = System.Drawing.Color.White;
            // 
            // label_T_Health
            // 
            this.label_T_Health.Location = new System.Drawing.Point(240, 70);
            this.label_T_Health.Name = "label_T_Health";
            this.label_T_Health.Text = "Health";
            this.label_T_Health.AutoSize = true;
            this.label_T_Health.BackColor = System.Drawing.Color.Transparent;
            this.label_T_Health.ForeColor = System.Drawing.Color.White;
            // 
            // label_T_Buzzer
            // 
            this.label_T_Buzzer.Location = new System.Drawing.Point(375, 70);
            this.label_T_Buzzer.Name = "label_T_Buzzer";
            this.label_T_Buzzer.Text = "Buzzer";
            this.label_T_Buzzer.AutoSize = true;
            this.label_T_Buzzer.BackColor = System.Drawing.Color.Transparent;
            this.label_T_Buzzer.ForeColor = System.Drawing.Color.White;
            // 
            // aGauge_Temperature
            // 
            this.aGauge_Temperature.Location = new System.Drawing.Point(10, 95);
            this.aGauge_Temperature.Name = "aGauge_Temperature";
            this.aGauge_Temperature.Size = new System.Drawing.Size(170, 170);
            this.aGauge_Temperature.BackColor = System.Drawing.Color.Transparent;
            this.aGauge_Temperature.ForeColor = System.Drawing.Color.White;
            // 
            // aGauge_Health
            // 
            this.aGauge_Health.Location = new System.Drawing.Point(190, 95);
            this.aGauge_Health.Name = "aGauge_Health";
            this.aGauge_Health.Size = new System.Drawing.Size(170, 170);
            this.aGauge_Health.BackColor = System.Drawing.Color.Transparent;
            this.aGauge_Health.ForeColor = System.Drawing.Color.White;
            // 
            // Label_Temperature
            // 
            this.Label_Temperature.Location = new System.Drawing.Point(70, 262);
            this.Label_Temperature.Name = "Label_Temperature";
            this.Label_Temperature.Text = "";
            this.Label_Temperature.AutoSize = true;
            this.Label_Temperature.BackColor = System.Drawing.Color.Transparent;
            this.Label_Temperature.ForeColor = System.Drawing.Color.White;
            // 
            // GroupBox_Buzzer
            // 
            this.GroupBox_Buzzer.Location = new System.Drawing.Point(372, 95);
            this.GroupBox_Buzzer.Name = "GroupBox_Buzzer";
            this.GroupBox_Buzzer.Size = new System.Drawing.Size(100, 80);
            this.GroupBox_Buzzer.BackColor = System.Drawing.Color.Transparent;
            this.GroupBox_Buzzer.ForeColor = System.Drawing.Color.White;
            // 
            // RadioButton_BuzzerOn
            // 
            this.RadioButton_BuzzerOn.Location = new System.Drawing.Point(12, 20);
            this.RadioButton_BuzzerOn.Name = "RadioButton_BuzzerOn";
            this.RadioButton_BuzzerOn.Size = new System.Drawing.Size(80, 24);
            this.RadioButton_BuzzerOn.Text = "On";
            this.RadioButton_BuzzerOn.Click += new System.EventHandler(this.RadioButton_Buzzer_Click);
            // 
            // RadioButton_BuzzerOff
            // 
            this.RadioButton_BuzzerOff.Location = new System.Drawing.Point(12, 48);
            this.RadioButton_BuzzerOff.Name = "RadioButton_BuzzerOff";
            this.RadioButton_BuzzerOff.Size = new System.Drawing.Size(80, 24);
            this.RadioButton_BuzzerOff.Text = "Off";
            this.RadioButton_BuzzerOff.Click += new System.EventHandler(this.RadioButton_Buzzer_Click);
            // 
            // label_T_Rebuilding
            // 
            this.label_T_Rebuilding.Location = new System.Drawing.Point(10, 290);
            this.label_T_Rebuilding.Name = "label_T_Rebuilding";
            this.label_T_Rebuilding.Text = "Status :";
            this.label_T_Rebuilding.AutoSize = true;
            this.label_T_Rebuilding.BackColor = System.Drawing.Color.Transparent;
            this.label_T_Rebuilding.ForeColor = System.Drawing.Color.White;
            // 
            // Label_Rebuilding
            // 
            this.Label_Rebuilding.Location = new System.Drawing.Point(300, 292);
            this.Label_Rebuilding.Name = "Label_Rebuilding";
            this.Label_Rebuilding.Text = "";
            this.Label_Rebuilding.AutoSize = true;
            this.Label_Rebuilding.BackColor = System.Drawing.Color.Transparent;
            this.Label_Rebuilding.ForeColor = System.Drawing.Color.White;
            // 
            // MyProgressBar_Rebuild
            // 
            this.MyProgressBar_Rebuild.Location = new System.Drawing.Point(10, 318);
            this.MyProgressBar_Rebuild.Name = "MyProgressBar_Rebuild";
            this.MyProgressBar_Rebuild.Size = new System.Drawing.Size(460, 24);
            // 
            // label_T_PriHDD
            // 
            this.label_T_PriHDD.Location = new System.Drawing.Point(10, 350);
            this.label_T_PriHDD.Name = "label_T_PriHDD";
            this.label_T_PriHDD.Text = "Pri HDD";
            this.label_T_PriHDD.AutoSize = true;
            this.label_T_PriHDD.BackColor = System.Drawing.Color.Transparent;
            this.label_T_PriHDD.ForeColor = System.Drawing.Color.White;
            // 
            // PictureBox_PriHDDbar
            // 
            this.PictureBox_PriHDDbar.Location = new System.Drawing.Point(10, 375);
            this.PictureBox_PriHDDbar.Name = "PictureBox_PriHDDbar";
            this.PictureBox_PriHDDbar.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_PriHDDbar.TabStop = false;
            // 
            // Label_PriHDD
            // 
            this.Label_PriHDD.Location = new System.Drawing.Point(0, 0);
            this.Label_PriHDD.Name = "Label_PriHDD";
            this.Label_PriHDD.Text = "";
            this.Label_PriHDD.AutoSize = true;
            this.Label_PriHDD.BackColor = System.Drawing.Color.Transparent;
            this.Label_PriHDD.ForeColor = System.Drawing.Color.White;
            // 
            // label_T_SecHDD
            // 
            this.label_T_SecHDD.Location = new System.Drawing.Point(10, 405);
            this.label_T_SecHDD.Name = "label_T_SecHDD";
            this.label_T_SecHDD.Text = "Sec HDD";
            this.label_T_SecHDD.AutoSize = true;
            this.label_T_SecHDD.BackColor = System.Drawing.Color.Transparent;
            this.label_T_SecHDD.ForeColor = System.Drawing.Color.White;
            // 
            // PictureBox_SecHDDbar
            // 
            this.PictureBox_SecHDDbar.Location = new System.Drawing.Point(10, 430);
            this.PictureBox_SecHDDbar.Name = "PictureBox_SecHDDbar";
            this.PictureBox_SecHDDbar.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_SecHDDbar.TabStop = false;
            // 
            // Label_SecHDD
            // 
            this.Label_SecHDD.Location = new System.Drawing.Point(0, 0);
            this.Label_SecHDD.Name = "Label_SecHDD";
            this.Label_SecHDD.Text = "";
            this.Label_SecHDD.AutoSize = true;
            this.Label_SecHDD.BackColor = System.Drawing.Color.Transparent;
            this.Label_SecHDD.ForeColor = System.Drawing.Color.White;
            // 
            // Panel_HDDstate
            // 
            this.Panel_HDDstate.Location = new System.Drawing.Point(10, 462);
            this.Panel_HDDstate.Name = "Panel_HDDstate";
            this.Panel_HDDstate.Size = new System.Drawing.Size(460, 50);
            this.Panel_HDDstate.BackColor = System.Drawing.Color.Transparent;
            // 
            // CheckBox_PriOK
            // 
            this.CheckBox_PriOK.Location = new System.Drawing.Point(10, 2);
            this.CheckBox_PriOK.Name = "CheckBox_PriOK";
            this.CheckBox_PriOK.Size = new System.Drawing.Size(130, 22);
            this.CheckBox_PriOK.Text = "Pri OK";
            this.CheckBox_PriOK.AutoCheck = false;
            this.CheckBox_PriOK.ForeColor = System.Drawing.Color.White;
            // 
            // CheckBox_PriOff
            // 
            this.CheckBox_PriOff.Location = new System.Drawing.Point(150, 2);
            this.CheckBox_PriOff.Name = "CheckBox_PriOff";
            this.CheckBox_PriOff.Size = new System.Drawing.Size(130, 22);
            this.CheckBox_PriOff.Text = "Pri Off";
            this.CheckBox_PriOff.AutoCheck = false;
            this.CheckBox_PriOff.ForeColor = System.Drawing.Color.White;
            // 
            // CheckBox_PriFail
            // 
            this.CheckBox_PriFail.Location = new System.Drawing.Point(290, 2);
            this.CheckBox_PriFail.Name = "CheckBox_PriFail";
            this.CheckBox_PriFail.Size = new System.Drawing.Size(130, 22);
            this.CheckBox_PriFail.Text = "Pri Fail";
            this.CheckBox_PriFail.AutoCheck = false;
            this.CheckBox_PriFail.ForeColor = System.Drawing.Color.White;
            // 
            // CheckBox_SecOK
            // 
            this.CheckBox_SecOK.Location = new System.Drawing.Point(10, 26);
            this.CheckBox_SecOK.Name = "CheckBox_SecOK";
            this.CheckBox_SecOK.Size = new System.Drawing.Size(130, 22);
            this.CheckBox_SecOK.Text = "Sec OK";
            this.CheckBox_SecOK.AutoCheck = false;
            this.CheckBox_SecOK.ForeColor = System.Drawing.Color.White;
            // 
            // CheckBox_SecOff
            // 
            this.CheckBox_SecOff.Location = new System.Drawing.Point(150, 26);
            this.CheckBox_SecOff.Name = "CheckBox_SecOff";
            this.CheckBox_SecOff.Size = new System.Drawing.Size(130, 22);
            this.CheckBox_SecOff.Text = "Sec Off";
            this.CheckBox_SecOff.AutoCheck = false;
            this.CheckBox_SecOff.ForeColor = System.Drawing.Color.White;
            // 
            // CheckBox_SecFail
            // 
            this.CheckBox_SecFail.Location = new System.Drawing.Point(290, 26);
            this.CheckBox_SecFail.Name = "CheckBox_SecFail";
            this.CheckBox_SecFail.Size = new System.Drawing.Size(130, 22);
            this.CheckBox_SecFail.Text = "Sec Fail";
            this.CheckBox_SecFail.AutoCheck = false;
            this.CheckBox_SecFail.ForeColor = System.Drawing.Color.White;
            // 
            // PictureBox_DataBar01
            // 
            this.PictureBox_DataBar01.Location = new System.Drawing.Point(10, 515);
            this.PictureBox_DataBar01.Name = "PictureBox_DataBar01";
            this.PictureBox_DataBar01.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_DataBar01.TabStop = false;
            // 
            // PictureBox_DataBar02
            // 
            this.PictureBox_DataBar02.Location = new System.Drawing.Point(10, 549);
            this.PictureBox_DataBar02.Name = "PictureBox_DataBar02";
            this.PictureBox_DataBar02.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_DataBar02.TabStop = false;
            // 
            // PictureBox_DataBar03
            // 
            this.PictureBox_DataBar03.Location = new System.Drawing.Point(10, 583);
            this.PictureBox_DataBar03.Name = "PictureBox_DataBar03";
            this.PictureBox_DataBar03.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_DataBar03.TabStop = false;
            // 
            // PictureBox_DataBar04
            // 
            this.PictureBox_DataBar04.Location = new System.Drawing.Point(10, 617);
            this.PictureBox_DataBar04.Name = "PictureBox_DataBar04";
            this.PictureBox_DataBar04.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_DataBar04.TabStop = false;
            // 
            // PictureBox_DataBar05
            // 
            this.PictureBox_DataBar05.Location = new System.Drawing.Point(10, 651);
            this.PictureBox_DataBar05.Name = "PictureBox_DataBar05";
            this.PictureBox_DataBar05.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_DataBar05.TabStop = false;
            // 
            // PictureBox_DataBar06
            // 
            this.PictureBox_DataBar06.Location = new System.Drawing.Point(10, 685);
            this.PictureBox_DataBar06.Name = "PictureBox_DataBar06";
            this.PictureBox_DataBar06.Size = new System.Drawing.Size(460, 26);
            this.PictureBox_DataBar06.TabStop = false;
            // 
            // Label_T_PortStatu
            // 
            this.Label_T_PortStatu.Location = new System.Drawing.Point(0, 0);
            this.Label_T_PortStatu.Name = "Label_T_PortStatu";
            this.Label_T_PortStatu.Text = "Port :";
            this.Label_T_PortStatu.AutoSize = true;
            this.Label_T_PortStatu.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_PortStatu.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_DriveLetter
            // 
            this.Label_T_DriveLetter.Location = new System.Drawing.Point(0, 0);
            this.Label_T_DriveLetter.Name = "Label_T_DriveLetter";
            this.Label_T_DriveLetter.Text = "Drive :";
            this.Label_T_DriveLetter.AutoSize = true;
            this.Label_T_DriveLetter.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_DriveLetter.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_WorkingTime
            // 
            this.Label_T_WorkingTime.Location = new System.Drawing.Point(0, 0);
            this.Label_T_WorkingTime.Name = "Label_T_WorkingTime";
            this.Label_T_WorkingTime.Text = "Working Time :";
            this.Label_T_WorkingTime.AutoSize = true;
            this.Label_T_WorkingTime.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_WorkingTime.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_Support
            // 
            this.Label_T_Support.Location = new System.Drawing.Point(0, 0);
            this.Label_T_Support.Name = "Label_T_Support";
            this.Label_T_Support.Text = "Support :";
            this.Label_T_Support.AutoSize = true;
            this.Label_T_Support.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_Support.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_SerialNumber
            // 
            this.Label_T_SerialNumber.Location = new System.Drawing.Point(0, 0);
            this.Label_T_SerialNumber.Name = "Label_T_SerialNumber";
            this.Label_T_SerialNumber.Text = "Serial Number :";
            this.Label_T_SerialNumber.AutoSize = true;
            this.Label_T_SerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_SerialNumber.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_Capacity
            // 
            this.Label_T_Capacity.Location = new System.Drawing.Point(0, 0);
            this.Label_T_Capacity.Name = "Label_T_Capacity";
            this.Label_T_Capacity.Text = "Capacity :";
            this.Label_T_Capacity.AutoSize = true;
            this.Label_T_Capacity.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_Capacity.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_Fireware
            // 
            this.Label_T_Fireware.Location = new System.Drawing.Point(0, 0);
            this.Label_T_Fireware.Name = "Label_T_Fireware";
            this.Label_T_Fireware.Text = "Firmware :";
            this.Label_T_Fireware.AutoSize = true;
            this.Label_T_Fireware.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_Fireware.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_RAIDmode
            // 
            this.Label_T_RAIDmode.Location = new System.Drawing.Point(0, 0);
            this.Label_T_RAIDmode.Name = "Label_T_RAIDmode";
            this.Label_T_RAIDmode.Text = "Transfer :";
            this.Label_T_RAIDmode.AutoSize = true;
            this.Label_T_RAIDmode.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_RAIDmode.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_SystemStatu
            // 
            this.Label_T_SystemStatu.Location = new System.Drawing.Point(0, 0);
            this.Label_T_SystemStatu.Name = "Label_T_SystemStatu";
            this.Label_T_SystemStatu.Text = "Status :";
            this.Label_T_SystemStatu.AutoSize = true;
            this.Label_T_SystemStatu.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_SystemStatu.ForeColor = System.Drawing.Color.White;
            // 
            // Label_T_Fan
            // 
            this.Label_T_Fan.Location = new System.Drawing.Point(0, 0);
            this.Label_T_Fan.Name = "Label_T_Fan";
            this.Label_T_Fan.Text = "Fan :";
            this.Label_T_Fan.AutoSize = true;
            this.Label_T_Fan.BackColor = System.Drawing.Color.Transparent;
            this.Label_T_Fan.ForeColor = System.Drawing.Color.White;
            // 
            // Label_SerialPortStatus
            // 
            this.Label_SerialPortStatus.Location = new System.Drawing.Point(0, 0);
            this.Label_SerialPortStatus.Name = "Label_SerialPortStatus";
            this.Label_SerialPortStatus.Text = "";
            this.Label_SerialPortStatus.AutoSize = true;
            this.Label_SerialPortStatus.BackColor = System.Drawing.Color.Transparent;
            this.Label_SerialPortStatus.ForeColor = System.Drawing.Color.White;
            // 
            // Label_DriveLetter
            // 
            this.Label_DriveLetter.Location = new System.Drawing.Point(0, 0);
            this.Label_DriveLetter.Name = "Label_DriveLetter";
            this.Label_DriveLetter.Text = "";
            this.Label_DriveLetter.AutoSize = true;
            this.Label_DriveLetter.BackColor = System.Drawing.Color.Transparent;
            this.Label_DriveLetter.ForeColor = System.Drawing.Color.White;
            // 
            // Label_WorkingTime
            // 
            this.Label_WorkingTime.Location = new System.Drawing.Point(0, 0);
            this.Label_WorkingTime.Name = "Label_WorkingTime";
            this.Label_WorkingTime.Text = "";
            this.Label_WorkingTime.AutoSize = true;
            this.Label_WorkingTime.BackColor = System.Drawing.Color.Transparent;
            this.Label_WorkingTime.ForeColor = System.Drawing.Color.White;
            // 
            // Label_Support
            // 
            this.Label_Support.Location = new System.Drawing.Point(0, 0);
            this.Label_Support.Name = "Label_Support";
            this.Label_Support.Text = "";
            this.Label_Support.AutoSize = true;
            this.Label_Support.BackColor = System.Drawing.Color.Transparent;
            this.Label_Support.ForeColor = System.Drawing.Color.White;
            // 
            // Label_Fireware
            // 
            this.Label_Fireware.Location = new System.Drawing.Point(0, 0);
            this.Label_Fireware.Name = "Label_Fireware";
            this.Label_Fireware.Text = "";
            this.Label_Fireware.AutoSize = true;
            this.Label_Fireware.BackColor = System.Drawing.Color.Transparent;
            this.Label_Fireware.ForeColor = System.Drawing.Color.White;
            // 
            // Label_TransferMode
            // 
            this.Label_TransferMode.Location = new System.Drawing.Point(0, 0);
            this.Label_TransferMode.Name = "Label_TransferMode";
            this.Label_TransferMode.Text = "";
            this.Label_TransferMode.AutoSize = true;
            this.Label_TransferMode.BackColor = System.Drawing.Color.Transparent;
            this.Label_TransferMode.ForeColor = System.Drawing.Color.White;
            // 
            // Label_SystemStatus
            // 
            this.Label_SystemStatus.Location = new System.Drawing.Point(0, 0);
            this.Label_SystemStatus.Name = "Label_SystemStatus";
            this.Label_SystemStatus.Text = "";
            this.Label_SystemStatus.AutoSize = true;
            this.Label_SystemStatus.BackColor = System.Drawing.Color.Transparent;
            this.Label_SystemStatus.ForeColor = System.Drawing.Color.White;
            // 
            // Label_Fan
            // 
            this.Label_Fan.Location = new System.Drawing.Point(0, 0);
            this.Label_Fan.Name = "Label_Fan";
            this.Label_Fan.Text = "";
            this.Label_Fan.AutoSize = true;
            this.Label_Fan.BackColor = System.Drawing.Color.Transparent;
            this.Label_Fan.ForeColor = System.Drawing.Color.White;
            // 
            // Label_SerialNumber
            // 
            this.Label_SerialNumber.Location = new System.Drawing.Point(0, 0);
            this.Label_SerialNumber.Name = "Label_SerialNumber";
            this.Label_SerialNumber.Text = "";
            this.Label_SerialNumber.AutoSize = true;
            this.Label_SerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.Label_SerialNumber.ForeColor = System.Drawing.Color.White;
            // 
            // Label_Capacity
            // 
            this.Label_Capacity.Location = new System.Drawing.Point(0, 0);
            this.Label_Capacity.Name = "Label_Capacity";
            this.Label_Capacity.Text = "";
            this.Label_Capacity.AutoSize = true;
            this.Label_Capacity.BackColor = System.Drawing.Color.Transparent;
            this.Label_Capacity.ForeColor = System.Drawing.Color.White;
            // 
            // TabControl_Info
            // 
            this.TabControl_Info.Location = new System.Drawing.Point(712, 30);
            this.TabControl_Info.Name = "TabControl_Info";
            this.TabControl_Info.Size = new System.Drawing.Size(562, 470);
            // 
            // TabPage_SMART
            // 
            this.TabPage_SMART.Name = "TabPage_SMART";
            this.TabPage_SMART.Text = "SMART";
            this.TabPage_SMART.UseVisualStyleBackColor = true;
            // 
            // TabPage_PhysicalInfo
            // 
            this.TabPage_PhysicalInfo.Name = "TabPage_PhysicalInfo";
            this.TabPage_PhysicalInfo.Text = "Physical Info";
            this.TabPage_PhysicalInfo.UseVisualStyleBackColor = true;
            // 
            // ListView_SMART
            // 
            this.ListView_SMART.Location = new System.Drawing.Point(3, 3);
            this.ListView_SMART.Name = "ListView_SMART";
            this.ListView_SMART.Size = new System.Drawing.Size(548, 250);
            this.ListView_SMART.FullRowSelect = true;
            this.ListView_SMART.HideSelection = false;
            this.ListView_SMART.UseCompatibleStateImageBehavior = false;
            this.ListView_SMART.View = System.Windows.Forms.View.Details;
            // 
            // ListView_DeviceInfo
            // 
            this.ListView_DeviceInfo.Location = new System.Drawing.Point(3, 258);
            this.ListView_DeviceInfo.Name = "ListView_DeviceInfo";
            this.ListView_DeviceInfo.Size = new System.Drawing.Size(548, 180);
            this.ListView_DeviceInfo.FullRowSelect = true;
            this.ListView_DeviceInfo.HideSelection = false;
            this.ListView_DeviceInfo.UseCompatibleStateImageBehavior = false;
            this.ListView_DeviceInfo.View = System.Windows.Forms.View.Details;
            // 
            // Label_Info01
            // 
            this.Label_Info01.Location = new System.Drawing.Point(10, 12);
            this.Label_Info01.Name = "Label_Info01";
            this.Label_Info01.Size = new System.Drawing.Size(140, 20);
            this.Label_Info01.Text = "PIO Modes";
            // 
            // TextBox_PIOmode
            // 
            this.TextBox_PIOmode.Location = new System.Drawing.Point(155, 9);
            this.TextBox_PIOmode.Name = "TextBox_PIOmode";
            this.TextBox_PIOmode.Size = new System.Drawing.Size(390, 22);
            this.TextBox_PIOmode.ReadOnly = true;
            // 
            // Label_Info02
            // 
            this.Label_Info02.Location = new System.Drawing.Point(10, 40);
            this.Label_Info02.Name = "Label_Info02";
            this.Label_Info02.Size = new System.Drawing.Size(140, 20);
            this.Label_Info02.Text = "Minor Version";
            // 
            // TextBox_Minor
            // 
            this.TextBox_Minor.Location = new System.Drawing.Point(155, 37);
            this.TextBox_Minor.Name = "TextBox_Minor";
            this.TextBox_Minor.Size = new System.Drawing.Size(390, 22);
            this.TextBox_Minor.ReadOnly = true;
            // 
            // Label_Info03
            // 
            this.Label_Info03.Location = new System.Drawing.Point(10, 68);
            this.Label_Info03.Name = "Label_Info03";
            this.Label_Info03.Size = new System.Drawing.Size(140, 20);
            this.Label_Info03.Text = "Major Version";
            // 
            // TextBox_Major
            // 
            this.TextBox_Major.Location = new System.Drawing.Point(155, 65);
            this.TextBox_Major.Name = "TextBox_Major";
            this.TextBox_Major.Size = new System.Drawing.Size(390, 22);
            this.TextBox_Major.ReadOnly = true;
            // 
            // Label_Info04
            // 
            this.Label_Info04.Location = new System.Drawing.Point(10, 96);
            this.Label_Info04.Name = "Label_Info04";
            this.Label_Info04.Size = new System.Drawing.Size(140, 20);
            this.Label_Info04.Text = "Features";
            // 
            // TextBox_Features
            // 
            this.TextBox_Features.Location = new System.Drawing.Point(155, 93);
            this.TextBox_Features.Name = "TextBox_Features";
            this.TextBox_Features.Size = new System.Drawing.Size(390, 22);
            this.TextBox_Features.ReadOnly = true;
            // 
            // Label_Info05
            // 
            this.Label_Info05.Location = new System.Drawing.Point(10, 124);
            this.Label_Info05.Name = "Label_Info05";
            this.Label_Info05.Size = new System.Drawing.Size(140, 20);
            this.Label_Info05.Text = "System Mode";
            // 
            // TextBox_Systemode
            // 
            this.TextBox_Systemode.Location = new System.Drawing.Point(155, 121);
            this.TextBox_Systemode.Name = "TextBox_Systemode";
            this.TextBox_Systemode.Size = new System.Drawing.Size(390, 22);
            this.TextBox_Systemode.ReadOnly = true;
            // 
            // Label_Info06
            // 
            this.Label_Info06.Location = new System.Drawing.Point(10, 152);
            this.Label_Info06.Name = "Label_Info06";
            this.Label_Info06.Size = new System.Drawing.Size(140, 20);
            this.Label_Info06.Text = "Model Name";
            // 
            // TextBox_ModelName
            // 
            this.TextBox_ModelName.Location = new System.Drawing.Point(155, 149);
            this.TextBox_ModelName.Name = "TextBox_ModelName";
            this.TextBox_ModelName.Size = new System.Drawing.Size(390, 22);
            this.TextBox_ModelName.ReadOnly = true;
            // 
            // Label_Info07
            // 
            this.Label_Info07.Location = new System.Drawing.Point(10, 180);
            this.Label_Info07.Name = "Label_Info07";
            this.Label_Info07.Size = new System.Drawing.Size(140, 20);
            this.Label_Info07.Text = "System Capacity";
            // 
            // TextBox_SystemCapacity
            // 
            this.TextBox_SystemCapacity.Location = new System.Drawing.Point(155, 177);
            this.TextBox_SystemCapacity.Name = "TextBox_SystemCapacity";
            this.TextBox_SystemCapacity.Size = new System.Drawing.Size(390, 22);
            this.TextBox_SystemCapacity.ReadOnly = true;
            // 
            // Label_Info08
            // 
            this.Label_Info08.Location = new System.Drawing.Point(10, 208);
            this.Label_Info08.Name = "Label_Info08";
            this.Label_Info08.Size = new System.Drawing.Size(140, 20);
            this.Label_Info08.Text = "RAID Mode";
            // 
            // TextBox_RAIDmode
            // 
            this.TextBox_RAIDmode.Location = new System.Drawing.Point(155, 205);
            this.TextBox_RAIDmode.Name = "TextBox_RAIDmode";
            this.TextBox_RAIDmode.Size = new System.Drawing.Size(390, 22);
            this.TextBox_RAIDmode.ReadOnly = true;
            // 
            // Label_Info09
            // 
            this.Label_Info09.Location = new System.Drawing.Point(10, 236);
            this.Label_Info09.Name = "Label_Info09";
            this.Label_Info09.Size = new System.Drawing.Size(140, 20);
            this.Label_Info09.Text = "Temperature";
            // 
            // TextBox_Temperature
            // 
            this.TextBox_Temperature.Location = new System.Drawing.Point(155, 233);
            this.TextBox_Temperature.Name = "TextBox_Temperature";
            this.TextBox_Temperature.Size = new System.Drawing.Size(390, 22);
            this.TextBox_Temperature.ReadOnly = true;
            // 
            // Label_Info10
            // 
            this.Label_Info10.Location = new System.Drawing.Point(10, 264);
            this.Label_Info10.Name = "Label_Info10";
            this.Label_Info10.Size = new System.Drawing.Size(140, 20);
            this.Label_Info10.Text = "Pri Model";
            // 
            // TextBox_ModelHDD1
            // 
            this.TextBox_ModelHDD1.Location = new System.Drawing.Point(155, 261);
            this.TextBox_ModelHDD1.Name = "TextBox_ModelHDD1";
            this.TextBox_ModelHDD1.Size = new System.Drawing.Size(390, 22);
            this.TextBox_ModelHDD1.ReadOnly = true;
            // 
            // Label_Info11
            // 
            this.Label_Info11.Location = new System.Drawing.Point(10, 292);
            this.Label_Info11.Name = "Label_Info11";
            this.Label_Info11.Size = new System.Drawing.Size(140, 20);
            this.Label_Info11.Text = "Pri Capacity";
            // 
            // TextBox_PriCapacity
            // 
            this.TextBox_PriCapacity.Location = new System.Drawing.Point(155, 289);
            this.TextBox_PriCapacity.Name = "TextBox_PriCapacity";
            this.TextBox_PriCapacity.Size = new System.Drawing.Size(390, 22);
            this.TextBox_PriCapacity.ReadOnly = true;
            // 
            // Label_Info12
            // 
            this.Label_Info12.Location = new System.Drawing.Point(10, 320);
            this.Label_Info12.Name = "Label_Info12";
            this.Label_Info12.Size = new System.Drawing.Size(140, 20);
            this.Label_Info12.Text = "Pri Serial Number";
            // 
            // TextBox_PriSerialNumber
            // 
            this.TextBox_PriSerialNumber.Location = new System.Drawing.Point(155, 317);
            this.TextBox_PriSerialNumber.Name = "TextBox_PriSerialNumber";
            this.TextBox_PriSerialNumber.Size = new System.Drawing.Size(390, 22);
            this.TextBox_PriSerialNumber.ReadOnly = true;
            // 
            // Label_Info13
            // 
            this.Label_Info13.Location = new System.Drawing.Point(10, 348);
            this.Label_Info13.Name = "Label_Info13";
            this.Label_Info13.Size = new System.Drawing.Size(140, 20);
            this.Label_Info13.Text = "Sec Model";
            // 
            // TextBox_ModelHDD2
            // 
            this.TextBox_ModelHDD2.Location = new System.Drawing.Point(155, 345);
            this.TextBox_ModelHDD2.Name = "TextBox_ModelHDD2";
            this.TextBox_ModelHDD2.Size = new System.Drawing.Size(390, 22);
            this.TextBox_ModelHDD2.ReadOnly = true;
            // 
            // Label_Info14
            // 
            this.Label_Info14.Location = new System.Drawing.Point(10, 376);
            this.Label_Info14.Name = "Label_Info14";
            this.Label_Info14.Size = new System.Drawing.Size(140, 20);
            this.Label_Info14.Text = "Sec Capacity";
            // 
            // TextBox_SecCapacity
            // 
            this.TextBox_SecCapacity.Location = new System.Drawing.Point(155, 373);
            this.TextBox_SecCapacity.Name = "TextBox_SecCapacity";
            this.TextBox_SecCapacity.Size = new System.Drawing.Size(390, 22);
            this.TextBox_SecCapacity.ReadOnly = true;
            // 
            // Label_Info15
            // 
            this.Label_Info15.Location = new System.Drawing.Point(10, 404);
            this.Label_Info15.Name = "Label_Info15";
            this.Label_Info15.Size = new System.Drawing.Size(140, 20);
            this.Label_Info15.Text = "Sec Serial Number";
            // 
            // TextBox_SecSerialNumber
            // 
            this.TextBox_SecSerialNumber.Location = new System.Drawing.Point(155, 401);
            this.TextBox_SecSerialNumber.Name = "TextBox_SecSerialNumber";
            this.TextBox_SecSerialNumber.Size = new System.Drawing.Size(390, 22);
            this.TextBox_SecSerialNumber.ReadOnly = true;
            // 
            // RichTextBox_Event
            // 
            this.RichTextBox_Event.Location = new System.Drawing.Point(712, 505);
            this.RichTextBox_Event.Name = "RichTextBox_Event";
            this.RichTextBox_Event.Size = new System.Drawing.Size(562, 245);
            this.RichTextBox_Event.Text = "";
            this.RichTextBox_Event.ReadOnly = true;
            // 
            // Label_Resolution
            // 
            this.Label_Resolution.Location = new System.Drawing.Point(1100, 5);
            this.Label_Resolution.Name = "Label_Resolution";
            this.Label_Resolution.Size = new System.Drawing.Size(150, 18);
            this.Label_Resolution.Text = "1280 x 750";
            // 
            // Panel_Debug
            // 
            this.Panel_Debug.Location = new System.Drawing.Point(712, 505);
            this.Panel_Debug.Name = "Panel_Debug";
            this.Panel_Debug.Size = new System.Drawing.Size(562, 245);
            // 
            // ComboBox_MainHDD
            // 
            this.ComboBox_MainHDD.Location = new System.Drawing.Point(5, 5);
            this.ComboBox_MainHDD.Name = "ComboBox_MainHDD";
            this.ComboBox_MainHDD.Size = new System.Drawing.Size(300, 21);
            this.ComboBox_MainHDD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_MainHDD.SelectedIndexChanged += new System.EventHandler(this.ComboBox_MainHDD_SelectedIndexChanged);
            // 
            // Button_Form2
            // 
            this.Button_Form2.Location = new System.Drawing.Point(315, 4);
            this.Button_Form2.Name = "Button_Form2";
            this.Button_Form2.Size = new System.Drawing.Size(110, 23);
            this.Button_Form2.Text = "SMART (Form2)";
            this.Button_Form2.Click += new System.EventHandler(this.Button_Form2_Click);
            // 
            // Button_DBtest
            // 
            this.Button_DBtest.Location = new System.Drawing.Point(430, 4);
            this.Button_DBtest.Name = "Button_DBtest";
            this.Button_DBtest.Size = new System.Drawing.Size(120, 23);
            this.Button_DBtest.Text = "Current Info (DB)";
            this.Button_DBtest.Click += new System.EventHandler(this.Button_DBtest_Click);
            // 
            // ListView_Debug
            // 
            this.ListView_Debug.Location = new System.Drawing.Point(5, 32);
            this.ListView_Debug.Name = "ListView_Debug";
            this.ListView_Debug.Size = new System.Drawing.Size(180, 205);
            this.ListView_Debug.UseCompatibleStateImageBehavior = false;
            // 
            // RichTextBox_Debug01
            // 
            this.RichTextBox_Debug01.Location = new System.Drawing.Point(190, 32);
            this.RichTextBox_Debug01.Name = "RichTextBox_Debug01";
            this.RichTextBox_Debug01.Size = new System.Drawing.Size(180, 205);
            this.RichTextBox_Debug01.Text = "";
            // 
            // RichTextBox_Debug02
            // 
            this.RichTextBox_Debug02.Location = new System.Drawing.Point(375, 32);
            this.RichTextBox_Debug02.Name = "RichTextBox_Debug02";
            this.RichTextBox_Debug02.Size = new System.Drawing.Size(180, 205);
            this.RichTextBox_Debug02.Text = "";
            // 
            // MenuItem_Device
            // 
            this.MenuItem_Device.Name = "MenuItem_Device";
            this.MenuItem_Device.Text = "Device";
            this.MenuItem_Device.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuNext01, this.MenuNext02, this.MenuNext03, this.MenuNext04, this.MenuNext05 });
            // 
            // MenuNext01
            // 
            this.MenuNext01.Name = "MenuNext01";
            this.MenuNext01.Text = "";
            this.MenuNext01.Click += new System.EventHandler(this.MenuNext_Click);
            // 
            // MenuNext02
            // 
            this.MenuNext02.Name = "MenuNext02";
            this.MenuNext02.Text = "";
            this.MenuNext02.Click += new System.EventHandler(this.MenuNext_Click);
            // 
            // MenuNext03
            // 
            this.MenuNext03.Name = "MenuNext03";
            this.MenuNext03.Text = "";
            this.MenuNext03.Click += new System.EventHandler(this.MenuNext_Click);
            // 
            // MenuNext04
            // 
            this.MenuNext04.Name = "MenuNext04";
            this.MenuNext04.Text = "";
            this.MenuNext04.Click += new System.EventHandler(this.MenuNext_Click);
            // 
            // MenuNext05
            // 
            this.MenuNext05.Name = "MenuNext05";
            this.MenuNext05.Text = "";
            this.MenuNext05.Click += new System.EventHandler(this.MenuNext_Click);
            // 
            // MenuItem_Setting
            // 
            this.MenuItem_Setting.Name = "MenuItem_Setting";
            this.MenuItem_Setting.Text = "Setting";
            this.MenuItem_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItem_SerialPort, this.MenuItem_ConnectComPort, this.MenuItem_HealthSetting, this.MenuItem_LogInfo, this.MenuItem_Email, this.MenuItem_AlwaysActive });
            // 
            // MenuItem_SerialPort
            // 
            this.MenuItem_SerialPort.Name = "MenuItem_SerialPort";
            this.MenuItem_SerialPort.Text = "Serial Port";
            this.MenuItem_SerialPort.Click += new System.EventHandler(this.MenuItem_SerialPort_Click);
            // 
            // MenuItem_ConnectComPort
            // 
            this.MenuItem_ConnectComPort.Name = "MenuItem_ConnectComPort";
            this.MenuItem_ConnectComPort.Text = "Connect COM Port";
            this.MenuItem_ConnectComPort.Click += new System.EventHandler(this.MenuItem_ConnectComPort_Click);
            // 
            // MenuItem_HealthSetting
            // 
            this.MenuItem_HealthSetting.Name = "MenuItem_HealthSetting";
            this.MenuItem_HealthSetting.Text = "Health Status Setting";
            this.MenuItem_HealthSetting.Click += new System.EventHandler(this.MenuItem_HealthSetting_Click);
            // 
            // MenuItem_LogInfo
            // 
            this.MenuItem_LogInfo.Name = "MenuItem_LogInfo";
            this.MenuItem_LogInfo.Text = "Log Information";
            this.MenuItem_LogInfo.Click += new System.EventHandler(this.MenuItem_LogInfo_Click);
            // 
            // MenuItem_Email
            // 
            this.MenuItem_Email.Name = "MenuItem_Email";
            this.MenuItem_Email.Text = "E-mail";
            this.MenuItem_Email.Click += new System.EventHandler(this.MenuItem_Email_Click);
            // 
            // MenuItem_AlwaysActive
            // 
            this.MenuItem_AlwaysActive.Name = "MenuItem_AlwaysActive";
            this.MenuItem_AlwaysActive.Text = "Always Active";
            this.MenuItem_AlwaysActive.CheckOnClick = true;
            this.MenuItem_AlwaysActive.Click += new System.EventHandler(this.MenuItem_AlwaysActive_Click);
            this.MenuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItem_Device, this.MenuItem_Setting });
            this.Panel_Tmp02.Controls.Add(this.PictureBox_Vertical01);
            this.Panel_Tmp02.Controls.Add(this.Button_Active);
            this.Panel_ShowDevice.Controls.Add(this.PictureBox_User);
            this.Panel_ShowDevice.Controls.Add(this.PictureBox_HDD01);
            this.Panel_ShowDevice.Controls.Add(this.Label_HDD01);
            this.Panel_ShowDevice.Controls.Add(this.PictureBox_HDD02);
            this.Panel_ShowDevice.Controls.Add(this.Label_HDD02);
            this.Panel_ShowDevice.Controls.Add(this.PictureBox_HDD03);
            this.Panel_ShowDevice.Controls.Add(this.Label_HDD03);
            this.Panel_ShowDevice.Controls.Add(this.PictureBox_HDD04);
            this.Panel_ShowDevice.Controls.Add(this.Label_HDD04);
            this.Panel_ShowData.Controls.Add(this.Label_Title);
            this.Panel_ShowData.Controls.Add(this.label_Drive_Model);
            this.Panel_ShowData.Controls.Add(this.label_T_Temperature);
            this.Panel_ShowData.Controls.Add(this.label_T_Health);
            this.Panel_ShowData.Controls.Add(this.label_T_Buzzer);
            this.Panel_ShowData.Controls.Add(this.aGauge_Temperature);
            this.Panel_ShowData.Controls.Add(this.aGauge_Health);
            this.Panel_ShowData.Controls.Add(this.Label_Temperature);
            this.Panel_ShowData.Controls.Add(this.GroupBox_Buzzer);
            this.Panel_ShowData.Controls.Add(this.label_T_Rebuilding);
            this.Panel_ShowData.Controls.Add(this.Label_Rebuilding);
            this.Panel_ShowData.Controls.Add(this.MyProgressBar_Rebuild);
            this.Panel_ShowData.Controls.Add(this.label_T_PriHDD);
            this.Panel_ShowData.Controls.Add(this.PictureBox_PriHDDbar);
            this.Panel_ShowData.Controls.Add(this.Label_PriHDD);
            this.Panel_ShowData.Controls.Add(this.label_T_SecHDD);
            this.Panel_ShowData.Controls.Add(this.PictureBox_SecHDDbar);
            this.Panel_ShowData.Controls.Add(this.Label_SecHDD);
            this.Panel_ShowData.Controls.Add(this.Panel_HDDstate);
            this.Panel_ShowData.Controls.Add(this.PictureBox_DataBar01);
            this.Panel_ShowData.Controls.Add(this.PictureBox_DataBar02);
            this.Panel_ShowData.Controls.Add(this.PictureBox_DataBar03);
            this.Panel_ShowData.Controls.Add(this.PictureBox_DataBar04);
            this.Panel_ShowData.Controls.Add(this.PictureBox_DataBar05);
            this.Panel_ShowData.Controls.Add(this.PictureBox_DataBar06);
            this.Panel_ShowData.Controls.Add(this.Label_T_PortStatu);
            this.Panel_ShowData.Controls.Add(this.Label_T_DriveLetter);
            this.Panel_ShowData.Controls.Add(this.Label_T_WorkingTime);
            this.Panel_ShowData.Controls.Add(this.Label_T_Support);
            this.Panel_ShowData.Controls.Add(this.Label_T_SerialNumber);
            this.Panel_ShowData.Controls.Add(this.Label_T_Capacity);
            this.Panel_ShowData.Controls.Add(this.Label_T_Fireware);
            this.Panel_ShowData.Controls.Add(this.Label_T_RAIDmode);
            this.Panel_ShowData.Controls.Add(this.Label_T_SystemStatu);
            this.Panel_ShowData.Controls.Add(this.Label_T_Fan);
            this.Panel_ShowData.Controls.Add(this.Label_SerialPortStatus);
            this.Panel_ShowData.Controls.Add(this.Label_DriveLetter);
            this.Panel_ShowData.Controls.Add(this.Label_WorkingTime);
            this.Panel_ShowData.Controls.Add(this.Label_Support);
            this.Panel_ShowData.Controls.Add(this.Label_Fireware);
            this.Panel_ShowData.Controls.Add(this.Label_TransferMode);
            this.Panel_ShowData.Controls.Add(this.Label_SystemStatus);
            this.Panel_ShowData.Controls.Add(this.Label_Fan);
            this.Panel_ShowData.Controls.Add(this.Label_SerialNumber);
            this.Panel_ShowData.Controls.Add(this.Label_Capacity);
            this.GroupBox_Buzzer.Controls.Add(this.RadioButton_BuzzerOn);
            this.GroupBox_Buzzer.Controls.Add(this.RadioButton_BuzzerOff);
            this.Panel_HDDstate.Controls.Add(this.CheckBox_PriOK);
            this.Panel_HDDstate.Controls.Add(this.CheckBox_PriOff);
            this.Panel_HDDstate.Controls.Add(this.CheckBox_PriFail);
            this.Panel_HDDstate.Controls.Add(this.CheckBox_SecOK);
            this.Panel_HDDstate.Controls.Add(this.CheckBox_SecOff);
            this.Panel_HDDstate.Controls.Add(this.CheckBox_SecFail);
            this.TabControl_Info.Controls.Add(this.TabPage_SMART);
            this.TabControl_Info.Controls.Add(this.TabPage_PhysicalInfo);
            this.TabPage_SMART.Controls.Add(this.ListView_SMART);
            this.TabPage_SMART.Controls.Add(this.ListView_DeviceInfo);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info01);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_PIOmode);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info02);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_Minor);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info03);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_Major);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info04);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_Features);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info05);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_Systemode);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info06);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_ModelName);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info07);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_SystemCapacity);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info08);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_RAIDmode);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info09);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_Temperature);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info10);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_ModelHDD1);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info11);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_PriCapacity);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info12);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_PriSerialNumber);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info13);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_ModelHDD2);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info14);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_SecCapacity);
            this.TabPage_PhysicalInfo.Controls.Add(this.Label_Info15);
            this.TabPage_PhysicalInfo.Controls.Add(this.TextBox_SecSerialNumber);
            this.Panel_Debug.Controls.Add(this.ComboBox_MainHDD);
            this.Panel_Debug.Controls.Add(this.Button_Form2);
            this.Panel_Debug.Controls.Add(this.Button_DBtest);
            this.Panel_Debug.Controls.Add(this.ListView_Debug);
            this.Panel_Debug.Controls.Add(this.RichTextBox_Debug01);
            this.Panel_Debug.Controls.Add(this.RichTextBox_Debug02);
            this.Timer_Monitor.Tick += new System.EventHandler(this.Timer_Monitor_Tick);
            // 
            // Form_Main
            // 
            this.BackColor = System.Drawing.Color.FromArgb(11, 37, 69);
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.MenuStrip_Main);
            this.Controls.Add(this.TabControl_Info);
            this.Controls.Add(this.RichTextBox_Event);
            this.Controls.Add(this.Panel_Debug);
            this.Controls.Add(this.Label_Resolution);
            this.Controls.Add(this.Panel_Tmp02);
            this.Controls.Add(this.Panel_ShowData);
            this.Controls.Add(this.Panel_ShowDevice);
            this.Controls.Add(this.PictureBox_Background);
            this.Icon = global::QuataRen.Properties.Resources.Icon_001;
            this.MainMenuStrip = this.MenuStrip_Main;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALROREX Manager";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip MenuStrip_Main;
        private System.Windows.Forms.PictureBox PictureBox_Background;
        private System.Windows.Forms.Panel Panel_Tmp02;
        private System.Windows.Forms.Panel Panel_ShowDevice;
        private System.Windows.Forms.Panel Panel_ShowData;
        private System.Windows.Forms.PictureBox PictureBox_Vertical01;
        private System.Windows.Forms.Button Button_Active;
        private System.Windows.Forms.PictureBox PictureBox_User;
        private System.Windows.Forms.PictureBox PictureBox_HDD01;
        private System.Windows.Forms.Label Label_HDD01;
        private System.Windows.Forms.PictureBox PictureBox_HDD02;
        private System.Windows.Forms.Label Label_HDD02;
        private System.Windows.Forms.PictureBox PictureBox_HDD03;
        private System.Windows.Forms.Label Label_HDD03;
        private System.Windows.Forms.PictureBox PictureBox_HDD04;
        private System.Windows.Forms.Label Label_HDD04;
        private System.Windows.Forms.Label Label_Title;
        private System.Windows.Forms.Label label_Drive_Model;
        private System.Windows.Forms.Label label_T_Temperature;
        private System.Windows.Forms.Label label_T_Health;
        private System.Windows.Forms.Label label_T_Buzzer;
        private AJBauer.AGauge aGauge_Temperature;
        private AJBauer.AGauge aGauge_Health;
        private System.Windows.Forms.Label Label_Temperature;
        private System.Windows.Forms.GroupBox GroupBox_Buzzer;
        private System.Windows.Forms.RadioButton RadioButton_BuzzerOn;
        private System.Windows.Forms.RadioButton RadioButton_BuzzerOff;
        private System.Windows.Forms.Label label_T_Rebuilding;
        private System.Windows.Forms.Label Label_Rebuilding;
        private QuataRen.MyProgressBar MyProgressBar_Rebuild;
        private System.Windows.Forms.Label label_T_PriHDD;
        private System.Windows.Forms.PictureBox PictureBox_PriHDDbar;
        private System.Windows.Forms.Label Label_PriHDD;
        private System.Windows.Forms.Label label_T_SecHDD;
        private System.Windows.Forms.PictureBox PictureBox_SecHDDbar;
        private System.Windows.Forms.Label Label_SecHDD;
        private System.Windows.Forms.Panel Panel_HDDstate;
        private System.Windows.Forms.CheckBox CheckBox_PriOK;
        private System.Windows.Forms.CheckBox CheckBox_PriOff;
        private System.Windows.Forms.CheckBox CheckBox_PriFail;
        private System.Windows.Forms.CheckBox CheckBox_SecOK;
        private System.Windows.Forms.CheckBox CheckBox_SecOff;
        private System.Windows.Forms.CheckBox CheckBox_SecFail;
        private System.Windows.Forms.PictureBox PictureBox_DataBar01;
        private System.Windows.Forms.PictureBox PictureBox_DataBar02;
        private System.Windows.Forms.PictureBox PictureBox_DataBar03;
        private System.Windows.Forms.PictureBox PictureBox_DataBar04;
        private System.Windows.Forms.PictureBox PictureBox_DataBar05;
        private System.Windows.Forms.PictureBox PictureBox_DataBar06;
        private System.Windows.Forms.Label Label_T_PortStatu;
        private System.Windows.Forms.Label Label_T_DriveLetter;
        private System.Windows.Forms.Label Label_T_WorkingTime;
        private System.Windows.Forms.Label Label_T_Support;
        private System.Windows.Forms.Label Label_T_SerialNumber;
        private System.Windows.Forms.Label Label_T_Capacity;
        private System.Windows.Forms.Label Label_T_Fireware;
        private System.Windows.Forms.Label Label_T_RAIDmode;
        private System.Windows.Forms.Label Label_T_SystemStatu;
        private System.Windows.Forms.Label Label_T_Fan;
        private System.Windows.Forms.Label Label_SerialPortStatus;
        private System.Windows.Forms.Label Label_DriveLetter;
        private System.Windows.Forms.Label Label_WorkingTime;
        private System.Windows.Forms.Label Label_Support;
        private System.Windows.Forms.Label Label_Fireware;
        private System.Windows.Forms.Label Label_TransferMode;
        private System.Windows.Forms.Label Label_SystemStatus;
        private System.Windows.Forms.Label Label_Fan;
        private System.Windows.Forms.Label Label_SerialNumber;
        private System.Windows.Forms.Label Label_Capacity;
        private System.Windows.Forms.TabControl TabControl_Info;
        private System.Windows.Forms.TabPage TabPage_SMART;
        private System.Windows.Forms.TabPage TabPage_PhysicalInfo;
        private System.Windows.Forms.ListView ListView_SMART;
        private System.Windows.Forms.ListView ListView_DeviceInfo;
        private System.Windows.Forms.Label Label_Info01;
        private System.Windows.Forms.TextBox TextBox_PIOmode;
        private System.Windows.Forms.Label Label_Info02;
        private System.Windows.Forms.TextBox TextBox_Minor;
        private System.Windows.Forms.Label Label_Info03;
        private System.Windows.Forms.TextBox TextBox_Major;
        private System.Windows.Forms.Label Label_Info04;
        private System.Windows.Forms.TextBox TextBox_Features;
        private System.Windows.Forms.Label Label_Info05;
        private System.Windows.Forms.TextBox TextBox_Systemode;
        private System.Windows.Forms.Label Label_Info06;
        private System.Windows.Forms.TextBox TextBox_ModelName;
        private System.Windows.Forms.Label Label_Info07;
        private System.Windows.Forms.TextBox TextBox_SystemCapacity;
        private System.Windows.Forms.Label Label_Info08;
        private System.Windows.Forms.TextBox TextBox_RAIDmode;
        private System.Windows.Forms.Label Label_Info09;
        private System.Windows.Forms.TextBox TextBox_Temperature;
        private System.Windows.Forms.Label Label_Info10;
        private System.Windows.Forms.TextBox TextBox_ModelHDD1;
        private System.Windows.Forms.Label Label_Info11;
        private System.Windows.Forms.TextBox TextBox_PriCapacity;
        private System.Windows.Forms.Label Label_Info12;
        private System.Windows.Forms.TextBox TextBox_PriSerialNumber;
        private System.Windows.Forms.Label Label_Info13;
        private System.Windows.Forms.TextBox TextBox_ModelHDD2;
        private System.Windows.Forms.Label Label_Info14;
        private System.Windows.Forms.TextBox TextBox_SecCapacity;
        private System.Windows.Forms.Label Label_Info15;
        private System.Windows.Forms.TextBox TextBox_SecSerialNumber;
        private System.Windows.Forms.RichTextBox RichTextBox_Event;
        private System.Windows.Forms.Label Label_Resolution;
        private System.Windows.Forms.Panel Panel_Debug;
        private System.Windows.Forms.ComboBox ComboBox_MainHDD;
        private System.Windows.Forms.Button Button_Form2;
        private System.Windows.Forms.Button Button_DBtest;
        private System.Windows.Forms.ListView ListView_Debug;
        private System.Windows.Forms.RichTextBox RichTextBox_Debug01;
        private System.Windows.Forms.RichTextBox RichTextBox_Debug02;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Device;
        private System.Windows.Forms.ToolStripMenuItem MenuNext01;
        private System.Windows.Forms.ToolStripMenuItem MenuNext02;
        private System.Windows.Forms.ToolStripMenuItem MenuNext03;
        private System.Windows.Forms.ToolStripMenuItem MenuNext04;
        private System.Windows.Forms.ToolStripMenuItem MenuNext05;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Setting;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_SerialPort;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ConnectComPort;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_HealthSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_LogInfo;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Email;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_AlwaysActive;
        private System.Windows.Forms.Timer Timer_Monitor;
    }
}
