/*
 * Reads the two-port disk status of one enclosure through ValrorexSMART and copies it into the
 * shared Global.combine_hdd_info entry, the primary and secondary state checkboxes and the disk
 * log. The single method first sends a set-status request on one device handle, closes it and
 * waits, then opens a second handle and reads a VALROREX_5S_DISKS_STATUS structure. That structure
 * is checked for its head signature and a completion status, and then its RAID mode, per-port
 * status, model, serial number, disk type and block count are decoded into text fields. The
 * instance field g_delay carries state between calls: each signature miss lengthens the next wait,
 * and after more than ten misses the soft retry code becomes a hard error.
 */
using AJBauer;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace QuataRen
{
    /// <summary>
    /// A new instance starts g_delay at zero, so the growing wait and the ten-miss limit only build
    /// up across calls made on the same instance.
    /// </summary>
    public class Sub_5s_DiskStatus
    {
        /// <summary>
        /// Count of head-signature misses seen by this instance, and this method only ever
        /// increments it. Each miss adds 100 ms to the wait before the read, so after three misses
        /// the wait is 250 + 3 * 100 = 550 ms. Once the count passes 10, the method reports -12
        /// instead of -2. The field is public, so code outside this class can reset it.
        /// </summary>
        public int g_delay;
        //---------------------------------------------------------------------
        public int Valrorex_5S_GET_DISK_STATUS(int SelectOne)
        {
            // Result code: 0 when decoding finishes, and also when the model text names none of
            // the three supported models, in which case nothing is touched. The failure codes are
            // -1 when a device handle cannot be opened, -5 when the set or get call fails, and -2
            // on a head-signature miss while g_delay is 10 or less. A miss once g_delay exceeds 10
            // gives -12, and -3 means the status byte is not Global.CMD_COMPLETE.
            int k_return = 0;
            // True for the M500 model, which swaps the port-to-disk mapping. On the M500, port 0
            // fills the HDD2 fields and the secondary checkboxes, and port 1 fills HDD1 and the
            // primary ones. On the other two models, port 0 is HDD1 and port 1 is HDD2.
            bool IsM500 = false;
            // The test is a substring search on the stored model text, so any model string that
            // contains one of these names is accepted. IndexOf with a string argument is
            // case-sensitive and culture-sensitive. A model that contains none of them skips the
            // whole block and returns 0.
            if (Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX 5000") >= 0 ||
                Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX 5200") >= 0 ||
                Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX M500") >= 0)
            {
                // Checked as a separate step because the M500 shares the supported-model path
                // above but needs the swapped port mapping.
                if (Global.combine_hdd_info[SelectOne].g_szModel.IndexOf("VALROREX M500") >= 0)
                {
                    IsM500 = true;
                }



                // The enclosure index itself becomes the character passed to the open call, so
                // index 2 gives the character with code 2. SelectOne must lie within the char
                // range, or Convert.ToChar throws OverflowException.
                char cDrive = Convert.ToChar(SelectOne);

                //-------------------------------------------------
                IntPtr pValrorexHandle = IntPtr.Zero;
                // Holds the open result for both handles; the same variable is reused for the
                // second open.
                int iRt;

                // A return of 0 means the open failed. Any other value is treated as success, and
                // pValrorexHandle then holds the handle that must be closed.
                iRt = ValrorexSMART.OpenDeviceHANDLEp(cDrive, ref pValrorexHandle);

                if (iRt == 0)
                {
                    // Nothing was opened on this path, so there is nothing to close before
                    // returning.
                    k_return = -1;
                    return k_return;
                }



                // Sends the set-status request that comes before the read. The read happens on a
                // separately opened handle after the wait.
                bool bRt1 = ValrorexSMART.Valrorex_5S_SET_DISKS_STATUS(pValrorexHandle);
                if (!bRt1)
                {
                    // The handle is closed before the message box, so it is not held open while
                    // the modal dialog blocks this thread until the user dismisses it.
                    ValrorexSMART.CloseDeviceHANDLE(pValrorexHandle);
                    MessageBox.Show("Valrorex_5S_SET_DISKS_STATUS error");
                    k_return = -5;
                    return k_return;
                }
                // The first handle is released before the wait, so this method never has two
                // device handles open at once.
                ValrorexSMART.CloseDeviceHANDLE(pValrorexHandle);
                // Pause between the set request and the read. With g_delay at 0 it lasts 250 ms,
                // and each recorded signature miss adds 100 ms.
                System.Threading.Thread.Sleep(250 + g_delay * 100); //--- 20121121
                string stemp = "[S] ";            //--- 20121121
                // stemp is put in front of every text this method stores. Because it is empty
                // here, each field receives the bare label, such as "OK" or "RAID 0". Status
                // checks below that prepend stemp therefore behave the same as those that do not.
                stemp = "";            //--- 20121121

                //-------------------------------------------------
                //--- 20130322
                bool IsOff = false;


                // The loop body runs once, with ii equal to SelectOne. As a result,
                // combine_hdd_info[ii] and combine_hdd_info[SelectOne] below refer to the same
                // entry.
                for (int ii = SelectOne; ii <= SelectOne; ii++)
                {
                    //--- MDA2.1
                    char cDrive1 = Convert.ToChar(ii);
                    // Reused as the capacity label built from the block count of each port.
                    string szModelName;

                    IntPtr pValrorexHandle1 = IntPtr.Zero;

                    // Second handle, opened fresh for the read. A failure here returns -1 without
                    // a message, unlike the set and get failures, which show one.
                    iRt = ValrorexSMART.OpenDeviceHANDLEp(cDrive1, ref pValrorexHandle1);

                    if (iRt == 0)
                    {
                        k_return = -1;
                        return k_return;
                    }

                    // The managed array is used only to size the unmanaged buffer below.
                    byte[] array1 = new byte[1024];

                    // Allocates 1024 bytes of unmanaged scratch memory, since Marshal.SizeOf of a
                    // byte is 1.
                    IntPtr IpArray1 = Marshal.AllocHGlobal(Marshal.SizeOf(array1[0]) * array1.Length);

                    // Structure that the get call fills; every value decoded below comes from it.
                    VALROREX_5S_DISKS_STATUS m_VALROREX_5S_DISKS_STATUS = new VALROREX_5S_DISKS_STATUS();

                    Garrarix_Template g_Template = new Garrarix_Template();
                    
                    // Fills the status structure and the template through ref. The scratch buffer
                    // is passed as a raw pointer.
                    bool bRt = ValrorexSMART.Valrorex_5S_GET_DISKS_STATUS(pValrorexHandle1, IpArray1, ref g_Template, ref m_VALROREX_5S_DISKS_STATUS);
                    // Neither the second handle nor the scratch space is needed after the get call.
                    ValrorexSMART.CloseDeviceHANDLE(pValrorexHandle1);
                    // The free comes before the result check, so the unmanaged block is released
                    // on failure as well as on success.
                    Marshal.FreeHGlobal(IpArray1);
                    // Returns the same -5 code as a failed set call, so a caller cannot tell the
                    // two failures apart from the return value alone.
                    if (!bRt)
                    {
                        MessageBox.Show("Valrorex_5S_GET_DISKS_STATUS error");
                        k_return = -5;
                        return k_return;
                    }
                    // The head signature must contain __WAREMAX6182A__. At first a miss shows no
                    // dialog: it raises g_delay and returns -2, so the next call waits longer
                    // before reading.
                    string szHeadSignature = new string(m_VALROREX_5S_DISKS_STATUS.g_HeadSignature);
                    byte ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Status;
                    if (szHeadSignature.IndexOf("__WAREMAX6182A__") < 0)
                    {
                        // Incremented before the limit test, so the eleventh miss is the first to
                        // report -12 and show the message. For example, after ten misses g_delay
                        // is 10 and the call returns -2; on the next miss it becomes 11 and the
                        // call returns -12.
                        g_delay++;

                        if (g_delay > 10)
                        {
                            MessageBox.Show("Get DISKS_STATUS error");
                            k_return = -12;
                        }
                        else
                        {
                            // Soft failure code for a signature miss that is still within the
                            // limit.
                            k_return = -2;
                        }
                        return k_return;
                    }
                    else if (ucStatus != Global.CMD_COMPLETE)
                    {
                        // Returned when the signature matches but the status byte differs from
                        // Global.CMD_COMPLETE. g_delay is left unchanged on this path.
                        k_return = -3;
                        return k_return;
                    }


                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[0];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[1];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[2];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[3];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[4];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[5];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[6];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Header[7];

                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Type[0];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Type[1];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Type[2];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Type[3];

                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Command[0];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Command[1];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Command[2];
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Command[3];

                    // RAID mode byte: only 1, 2 and 15 have labels. Any other value leaves
                    // RAID_Raid_Mode as it was after an earlier call.
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Mode;
                    switch (ucStatus)
                    {
                        case 1:
                            Global.combine_hdd_info[SelectOne].RAID_Raid_Mode = stemp + "RAID 0"; //--- 20121121
                            break;
                        case 2:
                            Global.combine_hdd_info[SelectOne].RAID_Raid_Mode = stemp + "RAID 1, Mirror/SAFE(Default)"; //--- 20121121
                            break;
                        case 15:
                            Global.combine_hdd_info[SelectOne].RAID_Raid_Mode = stemp + "Virtual HDD";
                            break;
                    }

                    //-------------------------------------------------
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Ports;
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Disks;
                    // Port 0 status codes 0 to 10 map to labels. A code outside that range leaves
                    // the target Status field unchanged, and the checkbox logic below then works
                    // from that older text.
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_Status;
                    switch (ucStatus)
                    {
                        // Each label goes to Status_HDD1 on the non-M500 models and to Status_HDD2
                        // on the M500.
                        case 0:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "OK"; //--- 20121121
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "OK";
                            break;
                        case 1:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Rebuilding";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Rebuilding";
                            break;
                        case 2:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Empty";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Empty";
                            break;
                        // Missing is grouped with Empty and Blank in the checkbox logic below, so
                        // it also marks the port as off.
                        case 3: //--- 20130326
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Missing";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Missing";
                            break;
                        case 4:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Blank";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Blank";
                            break;
                        case 5:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "ID Mismatch";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "ID Mismatch";
                            break;
                        case 6: //--- 20130322
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Rejected";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Rejected";
                            break;
                        // Predictive Failure matches none of the checkbox branches below, so the
                        // port stays on and its details are still decoded.
                        case 7:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Predictive Failure"; //--- 20130326
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Predictive Failure";
                            break;
                        case 8:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Failed"; //--- 20130326
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Failed";
                            break;
                        case 9:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Spare";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Spare";
                            break;
                        case 10:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Not Participating";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Not Participating";
                            break;
                    }

                    //-------------------------------------------------
                    if (IsM500 == false)
                    {

                        // Primary checkboxes for port 0 on the non-M500 models. Exactly one of
                        // CheckBox_PriOK, CheckBox_PriOff or CheckBox_PriFail is checked, and
                        // every other control in Global.PriHDDstateList is cleared. Labels such as
                        // ID Mismatch, Rejected, Predictive Failure or Spare match none of the
                        // three branches, so the checkboxes keep their previous state.
                        if (Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("OK") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Rebuilding") >= 0)
                        {
                            // Controls are matched by Name, and every control in the list is
                            // visited, so any other control in the list is unchecked.
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriOK") s_Controls.Checked = true;
                                else s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Empty") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Missing") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Blank") >= 0)
                        {
                            // Empty, Missing and Blank all check the off box.
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriOff")
                                {
                                    // IsOff is set only when a control with the expected name is
                                    // found. If CheckBox_PriOff is absent from
                                    // Global.PriHDDstateList, the port is still treated as present
                                    // and its details are decoded.
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Failed") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Not Participating") >= 0)
                        {
                            // Failed and Not Participating check the fail box and also mark the
                            // port as off, so its details are blanked below just as for an empty
                            // slot.
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriFail")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        } //--- 20130326
                    }
                    else
                    {
                        // The same three-way checkbox choice for the M500, whose port 0 is shown
                        // as the secondary disk in Global.SecHDDstateList. "Rebuild" is a
                        // substring of "Rebuilding", so the rebuild label still matches.
                        if (Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("OK") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Rebuild") >= 0)
                        {
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecOK") s_Controls.Checked = true;
                                else s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Empty") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Missing") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Blank") >= 0)
                        {
                            // As on the primary side, IsOff depends on CheckBox_SecOff being
                            // present in the list.
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecOff")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Failed") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Not Participating") >= 0)
                        {
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecFail")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        } //--- 20130326
                    }
                    //-------------------------------------------------
                    szModelName = "";
                    // Seven-byte buffer that receives the block-count bytes in reversed order
                    // before they are combined into one number.
                    byte[] Bytemp = new byte[7];
                    ulong ullSectorCount = 0;
                    try
                    {
                        ullSectorCount = (Convert.ToUInt64(Bytemp[4]) << 32) + (Convert.ToUInt64(Bytemp[3]) << 24) + (Convert.ToUInt64(Bytemp[2]) << 16) + (Convert.ToUInt64(Bytemp[1]) << 8) + Convert.ToUInt64(Bytemp[0]);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }

                    ulong ullCapacity;
                    ulong ullCapacityKB;
                    ulong ullCapacityMB;
                    ulong ullCapacityGB;
                    ulong ullCapacityTB;
                    ulong ullCapacityTemp;

                    ullCapacity = ullSectorCount * 512 / 1024 / 1024 / 1024;
                    ullCapacityKB = ullSectorCount * 512 / 1024;
                    ullCapacityMB = ullSectorCount * 512 / 1024 / 1024;
                    ullCapacityGB = ullSectorCount * 512 / 1024 / 1024 / 1024;
                    ullCapacityTB = ullSectorCount * 512 / 1024 / 1024 / 1024 / 1024;
                    ullCapacityTemp = (ullSectorCount * 512 / 1024 / 1024 / 1024) % 1024;
                    // g_lCapacity is reused as the working string for the byte-swapped model and
                    // serial text.
                    string g_lCapacity = "";
                    // Port 0 details are decoded only when its status did not mark it off;
                    // otherwise the else branch clears them.
                    if (IsOff == false)
                    {
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_Order;

                        // The model number characters come in swapped pairs. The loop rebuilds the
                        // text by emitting character 2i+1 before character 2i, so "BADC" becomes
                        // "ABCD".
                        szHeadSignature = new string(m_VALROREX_5S_DISKS_STATUS.g_Port0_ModelNumber);

                        // Length / 2 rounds down, so with an odd length the last character is
                        // dropped.
                        for (int i = 0; i < szHeadSignature.Length / 2; i++)
                        {
                            g_lCapacity = g_lCapacity + szHeadSignature.Substring(2 * i + 1, 1) + szHeadSignature.Substring(2 * i, 1);
                        }
                        // The model text is stored without trimming, so any padding characters in
                        // the field stay in Model_HDD1 or Model_HDD2. The serial number below is
                        // trimmed.
                        if (IsM500 == false)
                            Global.combine_hdd_info[SelectOne].Model_HDD1 = stemp + g_lCapacity; //--- 20121121
                        else
                            Global.combine_hdd_info[SelectOne].Model_HDD2 = stemp + g_lCapacity; //--- 20121121

                        szHeadSignature = new string(m_VALROREX_5S_DISKS_STATUS.g_Port0_SerialNumber);

                        // Cleared because g_lCapacity still holds the model text from the loop
                        // above.
                        g_lCapacity = "";
                        for (int i = 0; i < szHeadSignature.Length / 2; i++)
                        {
                            // Same pair swap as the model, e.g. "21" followed by "43" yields
                            // "1234".
                            g_lCapacity = g_lCapacity + szHeadSignature.Substring(2 * i + 1, 1) + szHeadSignature.Substring(2 * i, 1);
                        }

                        // Trim removes leading and trailing white space left after the swap.
                        if (IsM500 == false)
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD1 = stemp + g_lCapacity.Trim(); //--- 20121121
                        else
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD2 = stemp + g_lCapacity.Trim(); //--- 20121121
                        // Disk type 0 is HDD and 1 is SSD; any other value leaves the DiskType
                        // field as it was.
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_DiskType;
                        switch (ucStatus)
                        {
                            case 0:
                                if (IsM500 == false)
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD1 = stemp + "HDD";
                                else
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD2 = stemp + "HDD";
                                break;
                            case 1:
                                if (IsM500 == false)
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD1 = stemp + "SSD";
                                else
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD2 = stemp + "SSD";
                                break;
                        }
                        //-------------------------------------------------
                        //----- Bytes Per Sector(512 / 0x200)
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_BytesPerBlock[0];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_BytesPerBlock[1];


                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[0];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[1];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[2];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[3];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[4];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[5];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[6];

                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[7];

                        // TotalBlocks is read with its last byte as the least significant:
                        // Bytemp[0] takes TotalBlocks[7] and Bytemp[4] takes TotalBlocks[3]. The
                        // shift sum below uses only Bytemp[0] to Bytemp[4], which gives a 40-bit
                        // count.
                        Bytemp[0] = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[7];
                        Bytemp[1] = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[6];
                        Bytemp[2] = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[5];
                        Bytemp[3] = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[4];
                        Bytemp[4] = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[3];
                        Bytemp[5] = m_VALROREX_5S_DISKS_STATUS.g_Port0_TotalBlocks[2];


                        // Reset so that a caught exception in the sum leaves the count at 0 before
                        // one is added.
                        ullSectorCount = 0;
                        try
                        {
                            // Worked example: TotalBlocks[3..7] = 00 74 70 6D AF gives 0x74706DAF
                            // = 1,953,525,167.
                            ullSectorCount = (Convert.ToUInt64(Bytemp[4]) << 32) + (Convert.ToUInt64(Bytemp[3]) << 24) + (Convert.ToUInt64(Bytemp[2]) << 16) + (Convert.ToUInt64(Bytemp[1]) << 8) + Convert.ToUInt64(Bytemp[0]);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.ToString());
                        }

                        // Adds one to the decoded value, so the example's 1,953,525,167 becomes
                        // 1,953,525,168 blocks. This is also the figure stored as the LBA text.
                        ullSectorCount = ullSectorCount + 1;

                        // Each size assumes 512-byte blocks and uses integer division, so every
                        // unit rounds down. The example's 1,953,525,168 blocks are
                        // 1,000,204,886,016 bytes, 976,762,584 KB, 953,869 MB, 931 GB and 0 TB. A
                        // 40-bit count times 512 stays below 2^49, well inside the ulong range.
                        ullCapacity = ullSectorCount * 512 / 1024 / 1024 / 1024;
                        ullCapacityKB = ullSectorCount * 512 / 1024;
                        ullCapacityMB = ullSectorCount * 512 / 1024 / 1024;
                        ullCapacityGB = ullSectorCount * 512 / 1024 / 1024 / 1024;
                        ullCapacityTB = ullSectorCount * 512 / 1024 / 1024 / 1024 / 1024;
                        // GB remainder after the whole TBs, used only for the fractional part of
                        // the TB label.
                        ullCapacityTemp = (ullSectorCount * 512 / 1024 / 1024 / 1024) % 1024;

                        // Starts empty so that a count too small for any unit leaves an empty
                        // label.
                        szModelName = "";

                        // The first unit whose value exceeds 1 is chosen, so TB is used only from
                        // 2 TB up. A disk of 1500 GB has ullCapacityTB of 1 and is shown as "1500
                        // GB". The example count gives "931 GB (1953525168)". If even the KB value
                        // is 1 or less, szModelName stays empty.
                        if (ullCapacityTB > 1)
                        {
                            // The part after the dot is the GB remainder modulo 1024 in
                            // thousandths of a TB. For example, 3726 GB prints as "3.638 TB".
                            szModelName = ullCapacityTB.ToString() + "." + (ullCapacityTemp * 1000 / 1024).ToString("000") + " TB (" + ullSectorCount.ToString() + ")";
                        }
                        else if (ullCapacityGB > 1)
                        {
                            szModelName = ullCapacityGB.ToString() + " GB (" + ullSectorCount.ToString() + ")";
                        }
                        else if (ullCapacityMB > 1)
                        {
                            szModelName = ullCapacityMB.ToString() + " MB (" + ullSectorCount.ToString() + ")";
                        }
                        else if (ullCapacityKB > 1)
                        {
                            szModelName = ullCapacityKB.ToString() + " KB (" + ullSectorCount.ToString() + ")";
                        }
                        //***************************

                        if (szModelName.IndexOf("(") >= 0)
                        {
                            // Cuts the label at the parenthesis, which drops the block count but
                            // keeps the space before it. "931 GB (1953525168)" is therefore stored
                            // as "931 GB " with a trailing space. An empty label has no
                            // parenthesis and stays empty.
                            int iRt1 = szModelName.IndexOf("(");
                            szModelName = szModelName.Substring(0, iRt1);
                        }
                        //***************************

                        if (IsM500 == false)
                        {
                            // Capacity holds the cut label, and LBA holds the full block count as
                            // decimal text.
                            Global.combine_hdd_info[SelectOne].Capacity_HDD1 = stemp + szModelName; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD1 = stemp + ullSectorCount.ToString(); //--- 20121121
                        }
                        else
                        {
                            // The M500 writes the same values into the HDD2 fields.
                            Global.combine_hdd_info[SelectOne].Capacity_HDD2 = stemp + szModelName; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD2 = stemp + ullSectorCount.ToString(); //--- 20121121
                        }
                        //------------------------- 20130122
                    }
                    else
                    {
                        // The port is treated as off: its text fields are cleared, and the rebuild
                        // progress fields on the same entry are reset to "0" and 0.
                        if (IsM500 == false)
                        {
                            Global.combine_hdd_info[SelectOne].Model_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].DiskType_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].Capacity_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD1 = stemp + ""; //--- 20121121
                            // The rebuild fields belong to the entry, not to one disk, so clearing
                            // either port resets them.
                            Global.combine_hdd_info[ii].RAID_Rebuild = 0.ToString(); //--- MDA2.9
                            Global.combine_hdd_info[ii].i_RAID_Rebuild = 0; //--- MDA2.9
                        }
                        else
                        {
                            Global.combine_hdd_info[SelectOne].Model_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].DiskType_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].Capacity_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[ii].RAID_Rebuild = 0.ToString(); //--- MDA2.9
                            Global.combine_hdd_info[ii].i_RAID_Rebuild = 0; //--- MDA2.9
                        }
                    }

                    //-------------------------------------------------
                    IsOff = false;
                    // IsOff is cleared before port 1, so the off decision for port 0 does not
                    // carry over. Port 1 statuses go to the opposite HDD fields from port 0.
                    ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_Status;
                    // Uses the same code table as port 0; codes outside 0 to 10 leave the field
                    // unchanged.
                    switch (ucStatus)
                    {
                        // On the non-M500 models port 1 writes Status_HDD2; on the M500 it writes
                        // Status_HDD1.
                        case 0:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "OK";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "OK";
                            break;
                        case 1:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Rebuilding";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Rebuilding";
                            break;
                        case 2:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Empty";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Empty";
                            break;
                        case 3: //--- 20130326
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Missing";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Missing";
                            break;
                        case 4:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Blank";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Blank";
                            break;
                        case 5:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "ID Mismatch";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "ID Mismatch";
                            break;
                        case 6:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Rejected"; //--- 20130322
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Rejected"; //--- 20130322
                            break;
                        case 7:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Predictive Failure"; //--- 20130326
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Predictive Failure";
                            break;
                        case 8:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Failed"; //--- 20130326
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Failed";
                            break;
                        case 9:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Spare";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Spare";
                            break;
                        case 10:
                            if (IsM500 == false)
                                Global.combine_hdd_info[SelectOne].Status_HDD2 = stemp + "Not Participating";
                            else
                                Global.combine_hdd_info[SelectOne].Status_HDD1 = stemp + "Not Participating";
                            break;
                    }


                    //-------------------------------------------------
                    //--- 20130322
                    if (IsM500 == false)
                    {
                        // Secondary checkboxes for port 1 on the non-M500 models follow the same
                        // three-way choice as port 0. Labels other than OK, Rebuilding, Empty,
                        // Missing, Blank, Failed and Not Participating leave the boxes unchanged.
                        if (Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf(stemp + "OK") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Rebuild") >= 0)
                        {
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecOK") s_Controls.Checked = true;
                                else s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf(stemp + "Empty") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf(stemp + "Missing") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf(stemp + "Blank") >= 0)
                        {
                            // Off-box choice; IsOff is set only if CheckBox_SecOff is in
                            // Global.SecHDDstateList.
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecOff")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Failed") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD2.IndexOf("Not Participating") >= 0)
                        {
                            // The fail box also marks port 1 as off, so its details are cleared
                            // below.
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecFail")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                        else if (IsOff == true)
                        {
                            foreach (CheckBox s_Controls in Global.SecHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_SecFail")
                                    s_Controls.Checked = true;
                                else
                                    s_Controls.Checked = false;
                            }
                        }

                        //-------------------------------------------------

                    }
                    else
                    {
                        // On the M500, port 1 is the primary disk, so its status drives
                        // Global.PriHDDstateList.
                        if (Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf(stemp + "OK") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Rebuild") >= 0)
                        {
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriOK") s_Controls.Checked = true;
                                else s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf(stemp + "Empty") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf(stemp + "Missing") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf(stemp + "Blank") >= 0)
                        {
                            // Empty, Missing and Blank on the M500 primary side check
                            // CheckBox_PriOff and mark port 1 off.
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriOff")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                        else if (Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Failed") >= 0 ||
                            Global.combine_hdd_info[SelectOne].Status_HDD1.IndexOf("Not Participating") >= 0)
                        {
                            // Failed and Not Participating check CheckBox_PriFail and mark port 1
                            // off.
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriFail")
                                {
                                    IsOff = true;
                                    s_Controls.Checked = true;
                                }
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                        //-------------------------------------------------
                        else if (IsOff == true)
                        {
                            foreach (CheckBox s_Controls in Global.PriHDDstateList)
                            {
                                if (s_Controls.Name == "CheckBox_PriFail")
                                    s_Controls.Checked = true;
                                else
                                    s_Controls.Checked = false;
                            }
                        }
                    }
                    //-------------------------------------------------
                    if (IsOff == false)
                    {
                        // Port 1 details use the same pair swap, trimming, disk-type mapping and
                        // block-count decoding as port 0. They write to the HDD2 fields on the
                        // non-M500 models and to HDD1 on the M500.
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_Order;


                        szHeadSignature = new string(m_VALROREX_5S_DISKS_STATUS.g_Port1_ModelNumber);
                        // Cleared because g_lCapacity still holds port 0 text, or is empty if port
                        // 0 was off.
                        g_lCapacity = "";
                        for (int i = 0; i < szHeadSignature.Length / 2; i++)
                        {
                            g_lCapacity = g_lCapacity + szHeadSignature.Substring(2 * i + 1, 1) + szHeadSignature.Substring(2 * i, 1);
                        }

                        if (IsM500 == false)
                            Global.combine_hdd_info[SelectOne].Model_HDD2 = stemp + g_lCapacity; //--- 20121121
                        else
                            Global.combine_hdd_info[SelectOne].Model_HDD1 = stemp + g_lCapacity; //--- 20121121


                        szHeadSignature = new string(m_VALROREX_5S_DISKS_STATUS.g_Port1_SerialNumber);
                        g_lCapacity = "";
                        for (int i = 0; i < szHeadSignature.Length / 2; i++)
                        {
                            g_lCapacity = g_lCapacity + szHeadSignature.Substring(2 * i + 1, 1) + szHeadSignature.Substring(2 * i, 1);
                        }

                        // Only the serial number is trimmed; the model text above keeps any
                        // padding.
                        if (IsM500 == false)
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD2 = stemp + g_lCapacity.Trim(); //--- 20121121
                        else
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD1 = stemp + g_lCapacity.Trim(); //--- 20121121

                        // 0 gives HDD and 1 gives SSD; any other value keeps the earlier DiskType
                        // text.
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_DiskType;
                        switch (ucStatus)
                        {
                            case 0:
                                if (IsM500 == false)
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD2 = stemp + "HDD";
                                else
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD1 = stemp + "HDD";
                                break;
                            case 1:
                                if (IsM500 == false)
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD2 = stemp + "SSD";
                                else
                                    Global.combine_hdd_info[SelectOne].DiskType_HDD1 = stemp + "SSD";
                                break;
                        }
                        //-------------------------------------------------
                        //----- Bytes Per Sector(512 / 0x200)
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_BytesPerBlock[0];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_BytesPerBlock[1];

                        //-------------------------------------------------
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[0];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[1];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[2];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[3];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[4];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[5];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[6];
                        ucStatus = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[7];


                        // A fresh array is allocated for port 1, so no byte from the port 0 count
                        // is reused.
                        Bytemp = new byte[7];
                        Bytemp[0] = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[7];
                        Bytemp[1] = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[6];
                        Bytemp[2] = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[5];
                        Bytemp[3] = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[4];
                        Bytemp[4] = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[3];
                        Bytemp[5] = m_VALROREX_5S_DISKS_STATUS.g_Port1_TotalBlocks[2];

                        ullSectorCount = 0;

                        try
                        {
                            // Same 40-bit assembly as port 0, with TotalBlocks[7] as the least
                            // significant byte.
                            ullSectorCount = (Convert.ToUInt64(Bytemp[4]) << 32) + (Convert.ToUInt64(Bytemp[3]) << 24) + (Convert.ToUInt64(Bytemp[2]) << 16) + (Convert.ToUInt64(Bytemp[1]) << 8) + Convert.ToUInt64(Bytemp[0]);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.ToString());
                        }
                        // One is added as for port 0, so a decoded 4,294,967,295 becomes
                        // 4,294,967,296 blocks.
                        ullSectorCount = ullSectorCount + 1;

                        // The same 512-byte, round-down unit sizes as port 0.
                        ullCapacity = ullSectorCount * 512 / 1024 / 1024 / 1024;
                        ullCapacityKB = ullSectorCount * 512 / 1024;
                        ullCapacityMB = ullSectorCount * 512 / 1024 / 1024;
                        ullCapacityGB = ullSectorCount * 512 / 1024 / 1024 / 1024;
                        ullCapacityTB = ullSectorCount * 512 / 1024 / 1024 / 1024 / 1024;

                        ullCapacityTemp = (ullSectorCount * 512 / 1024 / 1024 / 1024) % 1024;

                        szModelName = "";
                        // For 4,294,967,296 blocks the size is 2048 GB, which gives TB 2 and
                        // remainder 0, printed as "2.000 TB".
                        if (ullCapacityTB > 1)
                        {
                            szModelName = ullCapacityTB.ToString() + "." + (ullCapacityTemp * 1000 / 1024).ToString("000") + " TB (" + ullSectorCount.ToString() + ")";
                        }
                        else if (ullCapacityGB > 1)
                        {
                            szModelName = ullCapacityGB.ToString() + " GB (" + ullSectorCount.ToString() + ")";
                        }
                        else if (ullCapacityMB > 1)
                        {
                            szModelName = ullCapacityMB.ToString() + " MB (" + ullSectorCount.ToString() + ")";
                        }
                        else if (ullCapacityKB > 1)
                        {
                            szModelName = ullCapacityKB.ToString() + " KB (" + ullSectorCount.ToString() + ")";
                        }

                        //***************************

                        if (szModelName.IndexOf("(") >= 0)
                        {
                            int iRt1 = szModelName.IndexOf("(");
                            // Drops the parenthesised block count and keeps the trailing space, as
                            // for port 0.
                            szModelName = szModelName.Substring(0, iRt1);
                        }
                        //***************************

                        if (IsM500 == false)
                        {
                            // Capacity gets the cut label and LBA gets the full block count text.
                            Global.combine_hdd_info[SelectOne].Capacity_HDD2 = stemp + szModelName; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD2 = stemp + ullSectorCount.ToString(); //--- 20121121
                        }
                        else
                        {
                            Global.combine_hdd_info[SelectOne].Capacity_HDD1 = stemp + szModelName; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD1 = stemp + ullSectorCount.ToString(); //--- 20121121
                        }
                        szHeadSignature = new string(m_VALROREX_5S_DISKS_STATUS.g_TailSignature);

                    }
                    else
                    {
                        // Mirrors the clearing for port 0, but for the other pair of HDD fields,
                        // and resets the rebuild fields again.
                        if (IsM500 == false)
                        {
                            Global.combine_hdd_info[SelectOne].Model_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].DiskType_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].Capacity_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD2 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[ii].RAID_Rebuild = 0.ToString(); //--- MDA2.9
                            Global.combine_hdd_info[ii].i_RAID_Rebuild = 0; //--- MDA2.9
                        }
                        else
                        {
                            Global.combine_hdd_info[SelectOne].Model_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].SerialNumber_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].DiskType_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].Capacity_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[SelectOne].LBA_HDD1 = stemp + ""; //--- 20121121
                            Global.combine_hdd_info[ii].RAID_Rebuild = 0.ToString(); //--- MDA2.9
                            Global.combine_hdd_info[ii].i_RAID_Rebuild = 0; //--- MDA2.9
                        }
                    }

                    //------------------------- 20130325
                    if (Global.combine_hdd_info[ii].RAID_System_Status.IndexOf("Normal") >= 0)
                    {
                        // Only a system status that already contains "Normal" is replaced. When
                        // one side is OK and the other is Empty, the entry becomes "Single Disk".
                        // Both statuses are the ones just written above, or older values where a
                        // code had no label.
                        if ((Global.combine_hdd_info[ii].Status_HDD1.IndexOf("OK") >= 0 && Global.combine_hdd_info[ii].Status_HDD2.IndexOf("Empty") >= 0) ||
                            (Global.combine_hdd_info[ii].Status_HDD1.IndexOf("Empty") >= 0 && Global.combine_hdd_info[ii].Status_HDD2.IndexOf("OK") >= 0))
                        {
                            Global.combine_hdd_info[ii].RAID_System_Status = stemp + "Single Disk";
                        }
                    }


                    // Global.LogDiskInfo selects which log writer receives the entry index: false
                    // writes disk information, and true writes fan and temperature information.
                    if (Global.LogDiskInfo == false)
                    {
                        Sub_Log.WriteDiskInfo(ii);
                    }
                    else
                    {
                        Sub_Log.WriteFanTempInfo(ii);
                    }
                }
                //-------------------------------------------------
            }
            // Reached with k_return still 0, both after a complete decode and when the model check
            // at the top did not match.
            return k_return;

        }
    }


}
