/*
 * Shows drive SMART attributes in a list view, read from the shared byte buffers
 * Global.sSMARTAttributes and Global.sSMARTThreshold. On load the form adds six columns and then
 * calls Refresh. Refresh copies each fixed-size record, starting at offset 2, into unmanaged
 * memory and unmarshals it as DRIVEATTRIBUTE or ATTRTHRESHOLD. It then appends one row per
 * attribute, with each byte shown as two hex digits. Both buffers must already be filled before
 * the form loads.
 */
using AJBauer;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QuataRen
{
    public class Form2 : Form
    {
        private System.ComponentModel.IContainer components =
            null;
        /// <summary>
        /// Details-view list with one row per attribute; only Refresh fills it.
        /// </summary>
        private ListView m_LVSMART;

        public Form2()
        {
            InitializeComponent();
        }

        // On Start
        private void Form2_Load(object sender, EventArgs e)
        {
            m_LVSMART.Columns.Add("Description", 150, HorizontalAlignment.Left);
            m_LVSMART.Columns.Add("ID", 50, HorizontalAlignment.Left);
            m_LVSMART.Columns.Add("Value", 40, HorizontalAlignment.Left);
            m_LVSMART.Columns.Add("Threshold", 55, HorizontalAlignment.Left);
            m_LVSMART.Columns.Add("RAW", 55, HorizontalAlignment.Left);
            m_LVSMART.Columns.Add("Status", 50, HorizontalAlignment.Left);
            // Runs after the six columns exist, so each row's six cells line up with them.
            Refresh();  
        }

        public void Refresh()
        {
            int iAttrSize;
            string sID;
            DRIVEATTRIBUTE sAttr = new DRIVEATTRIBUTE();
            // The marshaled struct sizes set the stride between records in each source buffer.
            iAttrSize = Marshal.SizeOf(sAttr);
            byte[] arrAttr = new byte[iAttrSize];
            // One scratch buffer per struct type is reused for every record and freed after the
            // loop.
            IntPtr res1 = Marshal.AllocHGlobal(iAttrSize);
            int iThresholdSize;
            ATTRTHRESHOLD sThreshold = new ATTRTHRESHOLD();
            iThresholdSize = Marshal.SizeOf(sThreshold);
            byte[] arrThreshold = new byte[iThresholdSize];
            IntPtr res2 = Marshal.AllocHGlobal(iThresholdSize);
            byte[] byte1 = new byte[1];

            // At most 30 records are read; record i starts at offset 2 + i * size, so if the size
            // were 12 the third record (i = 2) would start at byte 26.
            for (int i = 0; i < 30; i++)
            {
                // Marshal.Copy throws if the source array is shorter than offset plus size, so
                // each buffer must hold every record read before the zero-ID stop.
                Marshal.Copy(Global.sSMARTAttributes, 2 + i * iAttrSize, res1, iAttrSize);
                sAttr = (DRIVEATTRIBUTE)Marshal.PtrToStructure(res1, typeof(DRIVEATTRIBUTE));
                Marshal.Copy(Global.sSMARTThreshold, 2 + i * iThresholdSize, res2, iThresholdSize);
                sThreshold = (ATTRTHRESHOLD)Marshal.PtrToStructure(res2, typeof(ATTRTHRESHOLD));

                ListViewItem item = new ListViewItem();

                // An attribute ID of 0 ends the table; the empty item is discarded and both
                // buffers are still freed below.
                if (sAttr.bAttrID == 0)
                {
                    break;
                }

                byte1[0] = sAttr.bAttrID;
                // BitConverter.ToString on one byte yields two uppercase hex digits, e.g. 197
                // becomes "C5" and 10 becomes "0A"; the ID fills both the first and the ID column.
                sID = BitConverter.ToString(byte1);
                item.Text = sID;
                item.SubItems.Add(sID);
                byte1[0] = sAttr.bAttrValue;
                sID = BitConverter.ToString(byte1);
                item.SubItems.Add(sID);
                byte1[0] = sThreshold.bWarrantyThreshold;
                sID = BitConverter.ToString(byte1);
                item.SubItems.Add(sID);
                // Only the first raw byte is shown and compared.
                byte1[0] = sAttr.bRawValue[0];
                sID = BitConverter.ToString(byte1);
                item.SubItems.Add(sID);
                // For IDs 05, C5 and C6 the first raw byte is compared with the threshold: raw 3
                // against threshold 2 gives "N", raw 2 gives "OK". Other IDs get an empty status
                // when bit 0 of the flags is set, otherwise "OK".
                if ((sAttr.bAttrID == 0x05) || (sAttr.bAttrID == 0xC5) || (sAttr.bAttrID == 0xC6))
                {
                    if (sAttr.bRawValue[0] > sThreshold.bWarrantyThreshold)
                    {
                        sID = "N";
                    }
                    else
                    {
                        sID = "OK";
                    }
                }
                else if ((sAttr.wStatusFlags & 1) == 1)
                {
                    sID = "";
                }
                else
                {
                    sID = "OK";
                }
                item.SubItems.Add(sID);
                // Rows are appended without clearing, so each call adds another full set.
                m_LVSMART.Items.Add(item);
            }

            Marshal.FreeHGlobal(res1);
            Marshal.FreeHGlobal(res2);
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
        /// Details view is what makes the columns added on load visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_LVSMART = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // m_LVSMART
            // 
            this.m_LVSMART.HideSelection = false;
            this.m_LVSMART.Location = new System.Drawing.Point(0, 2);
            this.m_LVSMART.Name = "m_LVSMART";
            this.m_LVSMART.Size = new System.Drawing.Size(528, 457);
            this.m_LVSMART.TabIndex = 0;
            this.m_LVSMART.UseCompatibleStateImageBehavior = false;
            this.m_LVSMART.View = System.Windows.Forms.View.Details;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 471);
            this.Controls.Add(this.m_LVSMART);
            this.Name = "Form2";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
        }
    }
}
