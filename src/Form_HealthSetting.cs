/*
 * Dialog that edits three count limits, labeled with SMART attributes 05, C5 and C6, and stores
 * them in Global.HealthSettingList. DefaultValue enables the inputs and loads the first stored
 * entry only when Global.HealthSMARTlist has items; otherwise it shows the no-SMART label and
 * disables the group. The form's top-level controls are then passed to
 * Sub_DefaultUI.DefaultBackground. Pressing Set replaces the list with one entry built from the
 * inputs, calls Sub_WRconfig.WriteInI and closes the form.
 */
using AJBauer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuataRen
{
    public class Form_HealthSetting : Form
    {
        private System.ComponentModel.IContainer components =
            null;
        private Label label6;
        private Label label5;
        private Label label4;
        private NumericUpDown NumericUpDown_HealthC6_01;
        private NumericUpDown NumericUpDown_HealthC5_01;
        private NumericUpDown NumericUpDown_Health05_01;
        private Button Button_Set;
        private GroupBox GroupBox_HealthStatus;
        private PictureBox PictureBox_Background;
        private Label Label_NoSMART;

        /// <summary>
        /// Holds only the form's direct children; controls inside the group box are not added.
        /// </summary>
        private List<Control> ThereControls = new List<Control>();

        public Form_HealthSetting()
        {
            InitializeComponent();
            DefaultValue();
            foreach(Control thing in this.Controls)
            {
                ThereControls.Add(thing);
            }

            Sub_DefaultUI defaultUI = new Sub_DefaultUI();
            defaultUI.DefaultBackground(PictureBox_Background, this, PictureBox_Background.Name, ThereControls, 15, 0, 0);
                       
        }

        private void DefaultValue()
        {
            if (Global.HealthSMARTlist.Count > 0)
            {
                Label_NoSMART.Visible = false;
                GroupBox_HealthStatus.Enabled = true;

                if (Global.HealthSettingList.Count > 0)
                {
                    // A stored value outside the inputs' 1 to 10000 range makes NumericUpDown
                    // throw ArgumentOutOfRangeException. Without stored settings, the designer
                    // default of 1 stays.
                    NumericUpDown_Health05_01.Value = Global.HealthSettingList[0].Zero5;
                    NumericUpDown_HealthC5_01.Value = Global.HealthSettingList[0].C5;
                    NumericUpDown_HealthC6_01.Value = Global.HealthSettingList[0].C6;
                }
            }
            else if (Global.HealthSMARTlist.Count <= 0)
            {
                Label_NoSMART.Visible = true;
                Label_NoSMART.Text = "Do not detect SMART target item";
                GroupBox_HealthStatus.Enabled = false;
            }
        }

        private void Button_Set_Click(object sender, EventArgs e)
        {
            // Clearing first leaves exactly one entry after Set; the 1 to 10000 range fits in int.
            Global.HealthSettingList.Clear();
            Global.HealthSettingList.Add(new HealthSetting() { Zero5 = (int)NumericUpDown_Health05_01.Value,
                C5 = (int)NumericUpDown_HealthC5_01.Value,
                C6 = (int)NumericUpDown_HealthC6_01.Value });
            Sub_WRconfig config = new Sub_WRconfig();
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

        /// <summary>
        /// All three inputs accept 1 to 10000 and start at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.NumericUpDown_HealthC6_01 = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_HealthC5_01 = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_Health05_01 = new System.Windows.Forms.NumericUpDown();
            this.Button_Set = new System.Windows.Forms.Button();
            this.GroupBox_HealthStatus = new System.Windows.Forms.GroupBox();
            this.PictureBox_Background = new System.Windows.Forms.PictureBox();
            this.Label_NoSMART = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HealthC6_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HealthC5_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Health05_01)).BeginInit();
            this.GroupBox_HealthStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(18, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(212, 18);
            this.label6.TabIndex = 7;
            this.label6.Text = "[C6] Uncorrectable Sector Count :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(18, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(226, 18);
            this.label5.TabIndex = 8;
            this.label5.Text = "[C5] Current Pending Sector Count :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 18);
            this.label4.TabIndex = 9;
            this.label4.Text = "[05] Reallocated Sectors Count :";
            // 
            // NumericUpDown_HealthC6_01
            // 
            this.NumericUpDown_HealthC6_01.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NumericUpDown_HealthC6_01.Location = new System.Drawing.Point(243, 108);
            this.NumericUpDown_HealthC6_01.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericUpDown_HealthC6_01.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDown_HealthC6_01.Name = "NumericUpDown_HealthC6_01";
            this.NumericUpDown_HealthC6_01.Size = new System.Drawing.Size(52, 26);
            this.NumericUpDown_HealthC6_01.TabIndex = 10;
            this.NumericUpDown_HealthC6_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDown_HealthC6_01.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // NumericUpDown_HealthC5_01
            // 
            this.NumericUpDown_HealthC5_01.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NumericUpDown_HealthC5_01.Location = new System.Drawing.Point(243, 70);
            this.NumericUpDown_HealthC5_01.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericUpDown_HealthC5_01.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDown_HealthC5_01.Name = "NumericUpDown_HealthC5_01";
            this.NumericUpDown_HealthC5_01.Size = new System.Drawing.Size(52, 26);
            this.NumericUpDown_HealthC5_01.TabIndex = 11;
            this.NumericUpDown_HealthC5_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDown_HealthC5_01.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // NumericUpDown_Health05_01
            // 
            this.NumericUpDown_Health05_01.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.NumericUpDown_Health05_01.Location = new System.Drawing.Point(243, 31);
            this.NumericUpDown_Health05_01.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.NumericUpDown_Health05_01.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDown_Health05_01.Name = "NumericUpDown_Health05_01";
            this.NumericUpDown_Health05_01.Size = new System.Drawing.Size(52, 26);
            this.NumericUpDown_Health05_01.TabIndex = 12;
            this.NumericUpDown_Health05_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NumericUpDown_Health05_01.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // Button_Set
            // 
            this.Button_Set.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Button_Set.Location = new System.Drawing.Point(124, 199);
            this.Button_Set.Name = "Button_Set";
            this.Button_Set.Size = new System.Drawing.Size(75, 23);
            this.Button_Set.TabIndex = 13;
            this.Button_Set.Text = "Set";
            this.Button_Set.UseVisualStyleBackColor = true;
            this.Button_Set.Click += new System.EventHandler(this.Button_Set_Click);
            // 
            // GroupBox_HealthStatus
            // 
            this.GroupBox_HealthStatus.Controls.Add(this.label4);
            this.GroupBox_HealthStatus.Controls.Add(this.NumericUpDown_Health05_01);
            this.GroupBox_HealthStatus.Controls.Add(this.label6);
            this.GroupBox_HealthStatus.Controls.Add(this.NumericUpDown_HealthC5_01);
            this.GroupBox_HealthStatus.Controls.Add(this.label5);
            this.GroupBox_HealthStatus.Controls.Add(this.NumericUpDown_HealthC6_01);
            this.GroupBox_HealthStatus.Font = new System.Drawing.Font("Calibri", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.GroupBox_HealthStatus.Location = new System.Drawing.Point(12, 25);
            this.GroupBox_HealthStatus.Name = "GroupBox_HealthStatus";
            this.GroupBox_HealthStatus.Size = new System.Drawing.Size(317, 153);
            this.GroupBox_HealthStatus.TabIndex = 14;
            this.GroupBox_HealthStatus.TabStop = false;
            // 
            // PictureBox_Background
            // 
            this.PictureBox_Background.BackColor = System.Drawing.SystemColors.Control;
            this.PictureBox_Background.Location = new System.Drawing.Point(21, 199);
            this.PictureBox_Background.Name = "PictureBox_Background";
            this.PictureBox_Background.Size = new System.Drawing.Size(25, 32);
            this.PictureBox_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Background.TabIndex = 36;
            this.PictureBox_Background.TabStop = false;
            // 
            // Label_NoSMART
            // 
            this.Label_NoSMART.AutoSize = true;
            this.Label_NoSMART.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.Label_NoSMART.Location = new System.Drawing.Point(71, 9);
            this.Label_NoSMART.Name = "Label_NoSMART";
            this.Label_NoSMART.Size = new System.Drawing.Size(201, 15);
            this.Label_NoSMART.TabIndex = 37;
            this.Label_NoSMART.Text = "Do not detect SMART target item";
            // 
            // Form_HealthSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 248);
            this.Controls.Add(this.Label_NoSMART);
            this.Controls.Add(this.PictureBox_Background);
            this.Controls.Add(this.GroupBox_HealthStatus);
            this.Controls.Add(this.Button_Set);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_HealthSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Health Status Setting";
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HealthC6_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_HealthC5_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Health05_01)).EndInit();
            this.GroupBox_HealthStatus.ResumeLayout(false);
            this.GroupBox_HealthStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
