/*
 * Dresses a WinForms screen: background image, pixel-sized Calibri fonts, transparency, and moving
 * controls onto panels and picture boxes. It also records controls in shared Global lists for
 * later use. DefaultBackground and SetUI apply the look. SavePoint stores the two gauges and
 * reference X positions. Within SetUI the StatePanel pass runs PictureBoxRecipe with true, which
 * registers bar picture boxes in Global.DefaultLabelList. The later Global.DataLabelList pass
 * depends on that, since LabelDefault looks those bars up by name to place each label. Both Global
 * lists are only added to, never cleared.
 */
using QuataRen.Properties;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using QuataRen;


namespace QuataRen
{
    /// <summary>
    /// Holds no fields of its own; all shared state lives in Global.
    /// </summary>
    public class Sub_DefaultUI
    {
        /// <summary>
        /// The background fills Where minus 16 pixels of width and 38 of height, less moreW and
        /// moreH. For example, an 800×600 form with zero extras gives 784×562. Every listed control
        /// except the one named PictureBoxName is moved onto BackGround. Every listed control, the
        /// background included, gets a FontSize font measured in pixels.
        /// </summary>
        public void DefaultBackground(PictureBox BackGround, System.Windows.Forms.Control Where, string PictureBoxName, List<Control> Controls,int FontSize,int moreW,int moreH) 
        {
            Font fontX = new Font("Calibri", FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            BackGround.Image = Resources.Wall_02;
            BackGround.Location = new Point(5, 5);
            BackGround.Size = new Size(Where.Width-16- moreW, Where.Height-38- moreH);
            // The loop walks the separate Controls list, so moving controls onto BackGround does
            // not change what it walks.
            foreach (Control PicBox in Controls)
            {
                if (PicBox.Name != PictureBoxName)
                {
                    PicBox.Parent = BackGround;
                    // GetSaturation is 0 for white, black and greys, so only coloured backgrounds
                    // become transparent. TextBox_Description is always left as it is, and
                    // controls whose names contain "Button" keep their text colour.
                    if (PicBox.BackColor.GetSaturation() != 0 && PicBox.Name != "TextBox_Description")
                    {
                        PicBox.BackColor = Color.Transparent;
                        if (PicBox.Name.IndexOf("Button") < 0)
                        {
                            PicBox.ForeColor = Color.White;
                        }
 
                    }
                }
                PicBox.Font = fontX;


            }
        }//進領導要先設背景
        /// <summary>
        /// Adds Temp and then Health to Global.DashBoardList in that order, and records the X
        /// positions of pictureBox1 and label1.
        /// </summary>
        public void SavePoint(AJBauer.AGauge Temp,AJBauer.AGauge Health,PictureBox pictureBox1,PictureBox pictureBox2,PictureBox pictureBox3,PictureBox pictureBox4,
            System.Windows.Forms.Label label1, System.Windows.Forms.Label label2,System.Windows.Forms.Label label3,System.Windows.Forms.Label label4)
        {
            Global.DashBoardList.Add(Temp);
            Global.DashBoardList.Add(Health);
            Global.PictureboX = pictureBox1.Location.X;
            Global.LabelX = label1.Location.X;
            Health.Value = 100;
            // With the start values, the Health gauge bands run 80–100, 60–80 and 0–60; the last
            // two bands start and end at 0.
            Health.RangesEndValue = new float[] { 100, 80, 60, 0, 0 };
            Health.RangesStartValue = new float[] { 80, 60, 0, 0, 0 };






        }//存取畫面用
        public void SetUI(TabPage tabPage , Control Where, PictureBox Background, Panel DevicePanel, Panel BackPanel, Panel StatePanel) 
        {
            // Only direct children of tabPage are visited, so buttons or list views inside nested
            // containers keep their fonts.
            foreach (Control control in tabPage.Controls)
            {
                if (control is Button)
                {
                    control.Font = (new Font("Calibri", 15F, FontStyle.Regular, GraphicsUnit.Pixel));
                }
                if (control is ListView)
                {
                    control.Font = (new Font("Calibri", 13F, FontStyle.Regular, GraphicsUnit.Pixel));
                }
            }

            foreach (Control control in Where.Controls)
            {
                if (control is PictureBox)
                {
                    PictureBox PictureBoxX= (PictureBox)control;
                    // The background is placed at (5, 25) and sized to the image's own pixel size
                    // rather than to the form.
                    if (PictureBoxX.Name == "PictureBox_Background")
                    {
                        PictureBoxX.Image = Resources.Wall_02;
                        PictureBoxX.Location = new Point(5, 25);
                        PictureBoxX.Size = new Size(Resources.Wall_02.Width, Resources.Wall_02.Height);
                    }

                }
            }
            // A copy is walked, since each panel moved onto another parent leaves Where.Controls.
            foreach (Control control in Where.Controls.Cast<Control>().ToList())
            {
                if (control is Panel)
                {
                    Panel Table = (Panel)control;
                    if (Table.Name == "Panel_Tmp02")
                    {
                        Table.Parent = Background;
                        Table.BackColor = Color.Transparent;
                    }
                    else if (Table.Name == "Panel_ShowDevice")
                    {
                        Table.Parent = BackPanel;
                        Table.BackColor = Color.Transparent;
                    }

                }
            }
            // Panel_ShowData also goes onto BackPanel, like Panel_ShowDevice above.
            foreach (Control control in Where.Controls)
            {
                if (control is Panel)
                {
                    Panel Table = (Panel)control;
                    if (Table.Name == "Panel_ShowData")
                    {
                        Table.Parent = BackPanel;
                        Table.BackColor = Color.Transparent;
                    }

                }
            }
            // The device icons are placed with false, so they are never added to
            // Global.DefaultLabelList and cannot serve as LabelDefault targets.
            foreach (Control control in DevicePanel.Controls)
            {
                if (control is PictureBox)
                {

                    PictureBox PictureBoxX = (PictureBox)control;
                    if (PictureBoxX.Name == "PictureBox_HDD01")
                    {
                        PictureBoxRecipe(PictureBoxX, DevicePanel, Resources.VALROREX_Icon_04, false);
                    }
                    else if (PictureBoxX.Name == "PictureBox_HDD02")
                    {
                        PictureBoxRecipe(PictureBoxX, DevicePanel, Resources.VALROREX_Icon_04, false);
                    }
                    else if (PictureBoxX.Name == "PictureBox_HDD03")
                    {
                        PictureBoxRecipe(PictureBoxX, DevicePanel, Resources.HDD_03, false);
                    }
                    else if (PictureBoxX.Name == "PictureBox_HDD04")
                    {
                        PictureBoxRecipe(PictureBoxX, DevicePanel, Resources.HDD_03, false);
                    }
                    else if (PictureBoxX.Name == "PictureBox_User")
                    {
                        PictureBoxRecipe(PictureBoxX, DevicePanel, Resources.Accordance, false);
                    }
                }
                if (control is Label)
                {
                    Font fontX = new Font("Calibri", 20, FontStyle.Regular, GraphicsUnit.Pixel);
                    Label Table = (Label)control;
                    // Any label whose name contains "Label_HDD" gets the 20-pixel font, even when
                    // it is not one of the four names listed below.
                    if (Table.Name.IndexOf("Label_HDD") >= 0)
                    {
                        Table.Font = fontX;
                    }
                        if (Table.Name== "Label_HDD01")
                    {
                        Table.Parent = DevicePanel;
                    }
                    else if (Table.Name == "Label_HDD02")
                    {
                        Table.Parent = DevicePanel;
                    }
                    else if (Table.Name == "Label_HDD03")
                    {
                        Table.Parent = DevicePanel;
                    }
                    else if (Table.Name == "Label_HDD04")
                    {
                        Table.Parent = DevicePanel;
                    }

                }
            }
            // PictureBox_Vertical01 gets the vertical line image, and Button_Active is hidden.
            foreach (Control control in BackPanel.Controls)
            {
                if (control is PictureBox)
                {
                    PictureBox PictureBoxX = (PictureBox)control;
                    if (PictureBoxX.Name == "PictureBox_Vertical01")
                    {
                        PictureBoxX.Image = Resources.LineVertical_01;
                        PictureBoxX.Parent = BackPanel;
                    }
                }
                if (control is Button)
                {
                    Button ButtonX = (Button)control;
                    if (ButtonX.Name == "Button_Active")
                    {
                        ButtonX.Visible = false;
                    }
                }

            }
            foreach (Control control in StatePanel.Controls)
            {
                // The test is a case-sensitive substring check on the name. Names such as
                // "label_T_Health" start with a lowercase l and are not added; they are styled in
                // the Label branch below instead. Any control type whose name contains "Label" is
                // added.
                if (control.Name.IndexOf("Label")>=0)
                {
                    Global.DataLabelList.Add(control);
                }
                if (control is Label)
                {
                    Font fontX = new Font("Calibri", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                    Label Table = (Label)control;
                    if (Table.Name== "label_T_Rebuilding")
                    {
                        Table.ForeColor = Color.White;
                        Table.Font = fontX;
                    }
                    else if (Table.Name == "label_T_Health")
                    {
                        Table.ForeColor = Color.White;
                        Table.Font = fontX;
                    }
                    else if (Table.Name == "label_T_Temperature")
                    {
                        Table.ForeColor = Color.White;
                        Table.Font = fontX;
                    }
                    else if (Table.Name == "label_T_PriHDD")
                    {
                        Table.ForeColor = Color.White;
                        Table.Font = fontX;
                    }
                    
                    else if (Table.Name == "label_T_SecHDD")
                    {
                        Table.ForeColor = Color.White;
                        Table.Font = fontX;
                    }
                    else if (Table.Name == "label_T_Buzzer")
                    {
                        Table.ForeColor = Color.White;
                        Table.Font = fontX;
                    }
                }


                // Bars are placed with true so they are registered in Global.DefaultLabelList for
                // LabelDefault to find.
                if (control is PictureBox)
                {
                    PictureBox PictureBoxX = (PictureBox)control;
                    if (PictureBoxX.Name == "PictureBox_RebuildingBar")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.RebuildingBar_01,true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_PriHDDbar")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar01,true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_SecHDDbar")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar01, true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_DataBar01")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar02,true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_DataBar02")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar02,true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_DataBar03")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar02,true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_DataBar04")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar02,true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_DataBar05")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar02, true);
                    }
                    else if (PictureBoxX.Name == "PictureBox_DataBar06")
                    {
                        PictureBoxRecipe(PictureBoxX, StatePanel, Resources.StringBar02,true);
                    }

                }
            }

            // Each entry first gets a 15-pixel font; Label_Title then switches to 24 pixels, moves
            // onto StatePanel and turns white.
            foreach (Control control in Global.DataLabelList)
            {
                Font fontX = new Font("Calibri", 15, FontStyle.Regular, GraphicsUnit.Pixel);

                control.Font = fontX;
                if (control.Name == "Label_Title")
                {
                    Font fontLarge = new Font("Calibri", 24, FontStyle.Regular, GraphicsUnit.Pixel);
                    control.Font = fontLarge;
                    control.Parent = StatePanel;
                    control.ForeColor = Color.White;
                }
                else if (control.Name == "Label_Temperature")
                {
                    control.ForeColor = Color.White;
                }
                else if (control.Name == "Label_PriHDD")
                {

                    // Places the label at (5, 3) inside the registered PictureBox_PriHDDbar, which
                    // moves it off StatePanel.
                    LabelDefault(control, "PictureBox_PriHDDbar", 5, 3);

                }
                else if (control.Name == "Label_SecHDD")
                {
                    LabelDefault(control, "PictureBox_SecHDDbar", 5, 3);
                }


                else if (control.Name == "Label_T_PortStatu")
                {
                    LabelDefault(control, "PictureBox_DataBar01", 5, 3);
                }
                else if (control.Name == "Label_T_DriveLetter")
                {
                    LabelDefault(control, "PictureBox_DataBar02", 5, 3);
                }
                else if (control.Name == "Label_T_WorkingTime")
                {
                    LabelDefault(control, "PictureBox_DataBar03", 5, 3);
                }
                else if (control.Name == "Label_T_Support")
                {
                    LabelDefault(control, "PictureBox_DataBar04", 5, 3);
                }
                else if (control.Name == "Label_T_SerialNumber")
                {
                    LabelDefault(control, "PictureBox_DataBar05", 5, 3);
                }
                else if (control.Name == "Label_T_Capacity")
                {
                    LabelDefault(control, "PictureBox_DataBar06", 5, 3);
                }
                else if (control.Name == "Label_T_Fireware")
                {
                    // One bar holds several labels at different X offsets. DataBar01, for example,
                    // holds Label_T_PortStatu at 5, Label_SerialPortStatus at 120,
                    // Label_T_Fireware at 230 and Label_Fireware at 300.
                    LabelDefault(control, "PictureBox_DataBar01", 230, 3);
                }
                else if (control.Name == "Label_T_RAIDmode")
                {
                    LabelDefault(control, "PictureBox_DataBar02", 230, 3);
                }
                else if (control.Name == "Label_T_SystemStatu")
                {
                    LabelDefault(control, "PictureBox_DataBar03", 230,3);
                }
                else if (control.Name == "Label_T_Fan")
                {
                    LabelDefault(control, "PictureBox_DataBar04", 230, 3);
                }
                else if (control.Name == "Label_SerialPortStatus")
                {
                    // Value labels sit at fixed X offsets to the right of their caption labels on
                    // the same bar, for example 120 here after Label_T_PortStatu at 5.
                    LabelDefault(control, "PictureBox_DataBar01", 120, 3);
                }
                else if (control.Name == "Label_DriveLetter")
                {
                    LabelDefault(control, "PictureBox_DataBar02", 90, 3);
                }
                else if (control.Name == "Label_WorkingTime")
                {
                    LabelDefault(control, "PictureBox_DataBar03", 105, 3);
                }
                else if (control.Name == "Label_Support")
                {
                    LabelDefault(control, "PictureBox_DataBar04", 115, 3);
                }
                else if (control.Name == "Label_Fireware")
                {
                    LabelDefault(control, "PictureBox_DataBar01", 300, 3);
                }
                else if (control.Name == "Label_TransferMode")
                {
                    LabelDefault(control, "PictureBox_DataBar02", 330, 3);
                }
                else if (control.Name == "Label_SystemStatus")
                {
                    LabelDefault(control, "PictureBox_DataBar03", 335, 3);
                }
                else if (control.Name == "Label_Fan")
                {
                    LabelDefault(control, "PictureBox_DataBar04", 275, 3);
                }
                else if (control.Name == "Label_SerialNumber")
                {
                    LabelDefault(control, "PictureBox_DataBar05", 110, 3);
                }
                else if (control.Name == "Label_Capacity")
                {
                    LabelDefault(control, "PictureBox_DataBar06", 120, 3);
                }

            }
        }

        /// <summary>
        /// Matches by substring, so "PictureBox_DataBar01" matches any registered name that
        /// contains it. When several entries match, the label ends on the last one. When none
        /// match, the label keeps its parent and position.
        /// </summary>
        void LabelDefault(Control label, string Dad, int Point01, int Point02)
        {
            for (int i = 0; i < Global.DefaultLabelList.Count; i++)
            {
                if (Global.DefaultLabelList[i].Name.IndexOf(Dad) >= 0)
                {
                    label.Parent = Global.DefaultLabelList[i];
                    label.Location = new Point(Point01, Point02);
                }
            }
        }//不用改位置的
        /// <summary>
        /// AutoSize is set and the size is also set explicitly to the image's width and height.
        /// </summary>
        void PictureBoxRecipe(PictureBox pictureBox, Panel Dad, Image image,bool ToGo)
        {
            pictureBox.Parent = Dad;
            pictureBox.Image = image;
            pictureBox.BackColor = Color.Transparent;
            pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox.Size = new Size(image.Width, image.Height);
            // With ToGo set, the picture box is registered in Global.DefaultLabelList once per
            // name; a second call with the same name adds nothing.
            if (ToGo)
            {
                bool IsItIn = false;
                for (int j= 0; j < Global.DefaultLabelList.Count; j++)
                {
                    if (pictureBox.Name == Global.DefaultLabelList[j].Name)
                    {
                        IsItIn = true;
                        break;
                    }
                }
                if (IsItIn == false)
                {
                    Global.DefaultLabelList.Add(pictureBox);
                }
            }
        }
    }
}
