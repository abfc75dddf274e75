/*
 * Dialog for SMTP alarm mail. On load it fills its controls through Sub_DefaultValue and lays out
 * a background through Sub_DefaultUI. Set copies the control values into Global fields and saves
 * them with WriteInI before closing. SMTPmail reads those same Global fields on every call, so new
 * settings apply to the next send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace QuataRen
{
    public class Form_Email : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox TextBox_SMTPhost;
        private TextBox TextBox_SMTPaccount;
        private TextBox TextBox_SMTPassword;
        private TextBox TextBox_Notifications;
        private NumericUpDown NumericUpDown_SMTPort;
        private CheckBox CheckBox_SSL;
        private CheckBox CheckBox_AlarMail;
        private Button Button_Set;
        private PictureBox PictureBox_Background;

        private List<Control> ThereControls = new List<Control>();

        public Form_Email()
        {
            InitializeComponent();
        }

        private void Form_Email_Load(object sender, EventArgs e)
        {
            Sub_DefaultValue sub_DefaultValue = new Sub_DefaultValue();
            sub_DefaultValue.DefaultEmail(this);
            // Only the exact string "On" checks the box; any other value, null included, leaves it
            // unchecked.
            CheckBox_AlarMail.Checked = Global.AlarMailSwitch == "On";
            foreach (Control thing in this.Controls)
            {
                ThereControls.Add(thing);
            }
            Sub_DefaultUI defaultUI = new Sub_DefaultUI();
            defaultUI.DefaultBackground(PictureBox_Background, this, PictureBox_Background.Name, ThereControls, 15, 0, 0);
        }

        /// <summary>
        /// Sends one message to each notification address. A failure is queued in
        /// Global.CatchList, so the monitor pass goes on.
        /// </summary>
        public void SMTPmail(string Subject, string Body)
        {
            // An empty list sends nothing; each address gets its own client and message, disposed
            // after its send.
            foreach (string address in Global.SMTPnotificationList)
            {
                try
                {
                    using (SmtpClient smtpClient = new SmtpClient(Global.SMTPhost, Global.SMTPort))
                    using (MailMessage mail = new MailMessage(Global.SMTPaccount, address, Subject, Body))
                    {
                        smtpClient.EnableSsl = Global.SMTPsslSwitch == "On";
                        // Credentials are attached only when an account is set; with an empty
                        // account the client sends without them.
                        if (Global.SMTPaccount != "")
                        {
                            smtpClient.Credentials = new NetworkCredential(Global.SMTPaccount, Global.SMTPassword);
                        }
                        smtpClient.Send(mail);
                    }
                }
                catch (Exception ex)
                {
                    // A failing address adds one line to CatchList, and the loop goes on to the
                    // next address.
                    Global.CatchList.Add(" - " + ex.Message + "\r\n");
                }
            }
        }

        private void Button_Set_Click(object sender, EventArgs e)
        {
            Global.SMTPhost = TextBox_SMTPhost.Text;
            Global.SMTPaccount = TextBox_SMTPaccount.Text;
            Global.SMTPassword = TextBox_SMTPassword.Text;
            // The designer caps the control at 65535 and leaves its minimum at 0, so the cast
            // always fits an int.
            Global.SMTPort = (int)NumericUpDown_SMTPort.Value;
            Global.SMTPsslSwitch = CheckBox_SSL.Checked ? "On" : "Off";
            Global.AlarMailSwitch = CheckBox_AlarMail.Checked ? "On" : "Off";
            Global.SMTPnotificationList = TextBox_Notifications.Text.Split(';').Select(x => x.Trim()).Where(x => x != "").ToList();
            Sub_WRconfig config = new Sub_WRconfig();
            // The globals are assigned first so that WriteInI saves the new values; closing
            // without Set changes nothing.
            config.WriteInI();
            this.Close();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TextBox_SMTPhost = new System.Windows.Forms.TextBox();
            this.TextBox_SMTPaccount = new System.Windows.Forms.TextBox();
            this.TextBox_SMTPassword = new System.Windows.Forms.TextBox();
            this.TextBox_Notifications = new System.Windows.Forms.TextBox();
            this.NumericUpDown_SMTPort = new System.Windows.Forms.NumericUpDown();
            this.CheckBox_SSL = new System.Windows.Forms.CheckBox();
            this.CheckBox_AlarMail = new System.Windows.Forms.CheckBox();
            this.Button_Set = new System.Windows.Forms.Button();
            this.PictureBox_Background = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_SMTPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "SMTP Host :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "SMTP Port :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Account :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(20, 128);
            this.label4.Name = "label4";
            this.label4.Text = "Password :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(20, 163);
            this.label5.Name = "label5";
            this.label5.Text = "Notifications ( ; ) :";
            // 
            // TextBox_SMTPhost
            // 
            this.TextBox_SMTPhost.Location = new System.Drawing.Point(150, 20);
            this.TextBox_SMTPhost.Name = "TextBox_SMTPhost";
            this.TextBox_SMTPhost.Size = new System.Drawing.Size(260, 22);
            // 
            // NumericUpDown_SMTPort
            // 
            this.NumericUpDown_SMTPort.Location = new System.Drawing.Point(150, 55);
            this.NumericUpDown_SMTPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.NumericUpDown_SMTPort.Name = "NumericUpDown_SMTPort";
            this.NumericUpDown_SMTPort.Size = new System.Drawing.Size(80, 22);
            // 
            // CheckBox_SSL
            // 
            this.CheckBox_SSL.AutoSize = true;
            this.CheckBox_SSL.BackColor = System.Drawing.Color.Transparent;
            this.CheckBox_SSL.ForeColor = System.Drawing.Color.White;
            this.CheckBox_SSL.Location = new System.Drawing.Point(250, 56);
            this.CheckBox_SSL.Name = "CheckBox_SSL";
            this.CheckBox_SSL.Text = "SSL";
            // 
            // TextBox_SMTPaccount
            // 
            this.TextBox_SMTPaccount.Location = new System.Drawing.Point(150, 90);
            this.TextBox_SMTPaccount.Name = "TextBox_SMTPaccount";
            this.TextBox_SMTPaccount.Size = new System.Drawing.Size(260, 22);
            // 
            // TextBox_SMTPassword
            // 
            this.TextBox_SMTPassword.Location = new System.Drawing.Point(150, 125);
            this.TextBox_SMTPassword.Name = "TextBox_SMTPassword";
            this.TextBox_SMTPassword.PasswordChar = '*';
            this.TextBox_SMTPassword.Size = new System.Drawing.Size(260, 22);
            // 
            // TextBox_Notifications
            // 
            this.TextBox_Notifications.Location = new System.Drawing.Point(150, 160);
            this.TextBox_Notifications.Multiline = true;
            this.TextBox_Notifications.Name = "TextBox_Notifications";
            this.TextBox_Notifications.Size = new System.Drawing.Size(260, 60);
            // 
            // CheckBox_AlarMail
            // 
            this.CheckBox_AlarMail.AutoSize = true;
            this.CheckBox_AlarMail.BackColor = System.Drawing.Color.Transparent;
            this.CheckBox_AlarMail.ForeColor = System.Drawing.Color.White;
            this.CheckBox_AlarMail.Location = new System.Drawing.Point(20, 235);
            this.CheckBox_AlarMail.Name = "CheckBox_AlarMail";
            this.CheckBox_AlarMail.Text = "Send alarm mail";
            // 
            // Button_Set
            // 
            this.Button_Set.ForeColor = System.Drawing.Color.Black;
            this.Button_Set.Location = new System.Drawing.Point(185, 270);
            this.Button_Set.Name = "Button_Set";
            this.Button_Set.Size = new System.Drawing.Size(70, 30);
            this.Button_Set.Text = "Set";
            this.Button_Set.UseVisualStyleBackColor = true;
            this.Button_Set.Click += new System.EventHandler(this.Button_Set_Click);
            // 
            // PictureBox_Background
            // 
            this.PictureBox_Background.Name = "PictureBox_Background";
            this.PictureBox_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Background.TabStop = false;
            // 
            // Form_Email
            // 
            this.ClientSize = new System.Drawing.Size(440, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TextBox_SMTPhost);
            this.Controls.Add(this.NumericUpDown_SMTPort);
            this.Controls.Add(this.CheckBox_SSL);
            this.Controls.Add(this.TextBox_SMTPaccount);
            this.Controls.Add(this.TextBox_SMTPassword);
            this.Controls.Add(this.TextBox_Notifications);
            this.Controls.Add(this.CheckBox_AlarMail);
            this.Controls.Add(this.Button_Set);
            this.Controls.Add(this.PictureBox_Background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_Email";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail";
            this.Load += new System.EventHandler(this.Form_Email_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_SMTPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
