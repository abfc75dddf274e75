namespace QuataRen
{
    partial class Form_SerialPort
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
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_Connect = new System.Windows.Forms.Button();
            this.GroupBox_Setting01 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBox_COMport01 = new System.Windows.Forms.ComboBox();
            this.GroupBox_Setting02 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox_COMport02 = new System.Windows.Forms.ComboBox();
            this.GroupBox_Setting03 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComboBox_COMport03 = new System.Windows.Forms.ComboBox();
            this.GroupBox_Setting04 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ComboBox_COMport04 = new System.Windows.Forms.ComboBox();
            this.Label_NoVALROREX = new System.Windows.Forms.Label();
            this.PictureBox_Background = new System.Windows.Forms.PictureBox();
            this.GroupBox_Setting01.SuspendLayout();
            this.GroupBox_Setting02.SuspendLayout();
            this.GroupBox_Setting03.SuspendLayout();
            this.GroupBox_Setting04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).BeginInit();
            this.SuspendLayout();
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.Button_Cancel.Location = new System.Drawing.Point(145, 411);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(75, 26);
            this.Button_Cancel.TabIndex = 4;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // Button_Connect
            // 
            this.Button_Connect.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.Button_Connect.Location = new System.Drawing.Point(36, 411);
            this.Button_Connect.Name = "Button_Connect";
            this.Button_Connect.Size = new System.Drawing.Size(75, 26);
            this.Button_Connect.TabIndex = 5;
            this.Button_Connect.Text = "Connect";
            this.Button_Connect.UseVisualStyleBackColor = true;
            this.Button_Connect.Click += new System.EventHandler(this.Button_Connect_Click);
            // 
            // GroupBox_Setting01
            // 
            this.GroupBox_Setting01.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox_Setting01.Controls.Add(this.label2);
            this.GroupBox_Setting01.Controls.Add(this.ComboBox_COMport01);
            this.GroupBox_Setting01.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.GroupBox_Setting01.Location = new System.Drawing.Point(12, 46);
            this.GroupBox_Setting01.Name = "GroupBox_Setting01";
            this.GroupBox_Setting01.Size = new System.Drawing.Size(234, 67);
            this.GroupBox_Setting01.TabIndex = 6;
            this.GroupBox_Setting01.TabStop = false;
            this.GroupBox_Setting01.Text = "First Group Setting";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "COM Port :";
            // 
            // ComboBox_COMport01
            // 
            this.ComboBox_COMport01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_COMport01.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.ComboBox_COMport01.FormattingEnabled = true;
            this.ComboBox_COMport01.Location = new System.Drawing.Point(87, 24);
            this.ComboBox_COMport01.Name = "ComboBox_COMport01";
            this.ComboBox_COMport01.Size = new System.Drawing.Size(121, 23);
            this.ComboBox_COMport01.TabIndex = 7;
            // 
            // GroupBox_Setting02
            // 
            this.GroupBox_Setting02.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox_Setting02.Controls.Add(this.label1);
            this.GroupBox_Setting02.Controls.Add(this.ComboBox_COMport02);
            this.GroupBox_Setting02.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.GroupBox_Setting02.Location = new System.Drawing.Point(12, 136);
            this.GroupBox_Setting02.Name = "GroupBox_Setting02";
            this.GroupBox_Setting02.Size = new System.Drawing.Size(234, 67);
            this.GroupBox_Setting02.TabIndex = 6;
            this.GroupBox_Setting02.TabStop = false;
            this.GroupBox_Setting02.Text = "Second Group Setting";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "COM Port :";
            // 
            // ComboBox_COMport02
            // 
            this.ComboBox_COMport02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_COMport02.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.ComboBox_COMport02.FormattingEnabled = true;
            this.ComboBox_COMport02.Location = new System.Drawing.Point(87, 24);
            this.ComboBox_COMport02.Name = "ComboBox_COMport02";
            this.ComboBox_COMport02.Size = new System.Drawing.Size(121, 23);
            this.ComboBox_COMport02.TabIndex = 7;
            // 
            // GroupBox_Setting03
            // 
            this.GroupBox_Setting03.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox_Setting03.Controls.Add(this.label3);
            this.GroupBox_Setting03.Controls.Add(this.ComboBox_COMport03);
            this.GroupBox_Setting03.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.GroupBox_Setting03.Location = new System.Drawing.Point(12, 233);
            this.GroupBox_Setting03.Name = "GroupBox_Setting03";
            this.GroupBox_Setting03.Size = new System.Drawing.Size(234, 67);
            this.GroupBox_Setting03.TabIndex = 6;
            this.GroupBox_Setting03.TabStop = false;
            this.GroupBox_Setting03.Text = "Third Group Setting";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "COM Port :";
            // 
            // ComboBox_COMport03
            // 
            this.ComboBox_COMport03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_COMport03.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.ComboBox_COMport03.FormattingEnabled = true;
            this.ComboBox_COMport03.Location = new System.Drawing.Point(87, 24);
            this.ComboBox_COMport03.Name = "ComboBox_COMport03";
            this.ComboBox_COMport03.Size = new System.Drawing.Size(121, 23);
            this.ComboBox_COMport03.TabIndex = 7;
            // 
            // GroupBox_Setting04
            // 
            this.GroupBox_Setting04.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox_Setting04.Controls.Add(this.label4);
            this.GroupBox_Setting04.Controls.Add(this.ComboBox_COMport04);
            this.GroupBox_Setting04.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.GroupBox_Setting04.Location = new System.Drawing.Point(12, 326);
            this.GroupBox_Setting04.Name = "GroupBox_Setting04";
            this.GroupBox_Setting04.Size = new System.Drawing.Size(234, 67);
            this.GroupBox_Setting04.TabIndex = 6;
            this.GroupBox_Setting04.TabStop = false;
            this.GroupBox_Setting04.Text = "Fourth Group Setting";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(6, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "COM Port :";
            // 
            // ComboBox_COMport04
            // 
            this.ComboBox_COMport04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_COMport04.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.ComboBox_COMport04.FormattingEnabled = true;
            this.ComboBox_COMport04.Location = new System.Drawing.Point(87, 24);
            this.ComboBox_COMport04.Name = "ComboBox_COMport04";
            this.ComboBox_COMport04.Size = new System.Drawing.Size(121, 23);
            this.ComboBox_COMport04.TabIndex = 7;
            // 
            // Label_NoVALROREX
            // 
            this.Label_NoVALROREX.AutoSize = true;
            this.Label_NoVALROREX.Font = new System.Drawing.Font("新細明體", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(136)));
            this.Label_NoVALROREX.Location = new System.Drawing.Point(73, 18);
            this.Label_NoVALROREX.Name = "Label_NoVALROREX";
            this.Label_NoVALROREX.Size = new System.Drawing.Size(111, 15);
            this.Label_NoVALROREX.TabIndex = 3;
            this.Label_NoVALROREX.Text = "COM Port Setting";
            // 
            // PictureBox_Background
            // 
            this.PictureBox_Background.BackColor = System.Drawing.SystemColors.Control;
            this.PictureBox_Background.Location = new System.Drawing.Point(12, 12);
            this.PictureBox_Background.Name = "PictureBox_Background";
            this.PictureBox_Background.Size = new System.Drawing.Size(25, 32);
            this.PictureBox_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox_Background.TabIndex = 35;
            this.PictureBox_Background.TabStop = false;
            // 
            // Form_SerialPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(265, 459);
            this.Controls.Add(this.Label_NoVALROREX);
            this.Controls.Add(this.GroupBox_Setting04);
            this.Controls.Add(this.GroupBox_Setting03);
            this.Controls.Add(this.GroupBox_Setting02);
            this.Controls.Add(this.GroupBox_Setting01);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_Connect);
            this.Controls.Add(this.PictureBox_Background);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_SerialPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Serial Port  Setting";
            this.Load += new System.EventHandler(this.Form_SerialPort_Load);
            this.GroupBox_Setting01.ResumeLayout(false);
            this.GroupBox_Setting01.PerformLayout();
            this.GroupBox_Setting02.ResumeLayout(false);
            this.GroupBox_Setting02.PerformLayout();
            this.GroupBox_Setting03.ResumeLayout(false);
            this.GroupBox_Setting03.PerformLayout();
            this.GroupBox_Setting04.ResumeLayout(false);
            this.GroupBox_Setting04.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_Background)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_Connect;
        private System.Windows.Forms.GroupBox GroupBox_Setting01;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComboBox_COMport01;
        private System.Windows.Forms.GroupBox GroupBox_Setting02;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBox_COMport02;
        private System.Windows.Forms.GroupBox GroupBox_Setting03;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ComboBox_COMport03;
        private System.Windows.Forms.GroupBox GroupBox_Setting04;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ComboBox_COMport04;
        private System.Windows.Forms.Label Label_NoVALROREX;
        private System.Windows.Forms.PictureBox PictureBox_Background;
    }
}
