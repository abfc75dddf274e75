/*
 * Checks each monitored enclosure against alarm limits and reports breaches by e-mail, per-alarm
 * flags in Global.AllAlarmList and a shared message queue, Global.CatchList. AlarmCheck compares
 * temperature and fan readings with AlarmRecipeList, then SMART values 05, C5 and C6 with
 * HealthSettingList[0]. A message is queued only when the same text is neither queued already nor
 * shown in the given RichTextBox. Per-drive counters throttle log entries to the first hit and
 * every ninth one after. DefaultAlarmSwitch clears Active flags between passes, and within a pass
 * these flags limit temperature and fan queueing, and SMART mailing, to the first device that
 * trips each alarm.
 */
using System;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_AlarmCompare
    {
        /// <summary>
        /// Each instance has its own Form_Email, used only to send alarm mail through SMTPmail.
        /// </summary>
        Form_Email form_Email = new Form_Email();

        /// <summary>
        /// richTextBox is only read, to skip messages that are already displayed; new messages go
        /// to CatchList. The temperature and fan checks run only when AlarmRecipeList has entries,
        /// and whether HealthSMARTlist is empty decides between the SMART checks and the
        /// missing-data warning.
        /// </summary>
        public void AlarmCheck(RichTextBox richTextBox)
        {
            if (Global.AlarmRecipeList.Count > 0)
            {
                // Index i selects the recipe in AlarmRecipeList, so that list must have at least
                // as many entries as SATValrorexInfoList.
                for (int i = 0; i < Global.SATValrorexInfoList.Count; i++)
                {
                    // AlarmTemp is evaluated before TemperatureInfo, so its log counter advances
                    // even when temperature alarms are switched off. The entry's ReadSequence
                    // picks the reading in combine_hdd_info.
                    if (AlarmTemp(Global.SATValrorexInfoList[i].ReadSequence, i) && Global.TemperatureInfo)
                    {
                        string msg = " ! Alarm :  Detect " + Global.SATValrorexInfoList[i].CodeName + " current temperature is out of range ! ";

                        // MailedCheck is reached only when mail is "On", so its counter advances
                        // only then. It returns true on the first hit and on every ninth one
                        // after.
                        if (Global.AlarMailSwitch == "On" && MailedCheck("Temp_Alarm"))
                        {
                            form_Email.SMTPmail("VALROREX Alarm(" + DateTime.Now.ToString("yyyy/MM/dd - HH:mm:ss") + ")", "Detect " + Global.SATValrorexInfoList[i].CodeName + " current temperature is out of range .");
                        }

                        // Active is kept per alarm name, not per device. Once one device trips
                        // Temp_Alarm in a pass, later devices skip the queueing until
                        // DefaultAlarmSwitch clears the flag.
                        if (!ActiveCheck("Temp_Alarm"))
                        {
                            SelectAlarm("Temp_Alarm", true, true);

                            if (!Global.CatchList.Contains(msg + "\r\n"))
                            {
                                if (richTextBox.Text.IndexOf(msg) < 0)
                                {
                                    // Queued with the same "\r\n" that the Contains check
                                    // looks for.
                                    Global.CatchList.Add(msg + "\r\n");
                                }
                            }
                        }
                    }

                    // AlarmFan returns true only on the calls that also write a log, when its
                    // counter reaches 1 or 10. The fan alarm therefore fires on the first low
                    // reading and then on every ninth, unlike the temperature check. FanInfo is
                    // tested after AlarmFan runs, so the counter advances even when it is off.
                    if (AlarmFan(Global.SATValrorexInfoList[i].ReadSequence, i) && Global.FanInfo)
                    {
                        if (Global.AlarMailSwitch == "On" && MailedCheck("Fan_Alarm"))
                        {
                            form_Email.SMTPmail("VALROREX Alarm(" + DateTime.Now.ToString("yyyy/MM/dd - HH:mm:ss") + ")", "Detect " + Global.SATValrorexInfoList[i].CodeName + " Fan speed is out of range .");
                        }

                        if (!ActiveCheck("Fan_Alarm"))
                        {
                            string msg = " ! Alarm :  Detect " + Global.SATValrorexInfoList[i].CodeName + " Fan speed is out of range ! ";
                            SelectAlarm("Fan_Alarm", true, true);

                            if (!Global.CatchList.Contains(msg + "\r\n"))
                            {
                                if (richTextBox.Text.IndexOf(msg) < 0)
                                {
                                    Global.CatchList.Add(msg + "\r\n");
                                }
                            }
                        }
                    }
                }
            }

            //------------------------

            if (Global.HealthSMARTlist.Count > 0)
            {
                // An enclosure without any of 05, C5 and C6 has no entry in HealthSMARTlist, so i
                // walks the entries; the entry's ReadSequence picks the drive in SATAllinfoList
                // and its name.
                for (int i = 0; i < Global.OriginalVALROREXName.Count && i < Global.HealthSMARTlist.Count; i++)
                {
                    if (AlarmZero5(i))
                    {
                        // The limit quoted in the message is HealthSettingList[0].Zero5, the
                        // single threshold set applied to every drive.
                        string msg = " - Warring : " + Global.OriginalHDDsName[Global.HealthSMARTlist[i].ReadSequence] + " Health Status '05' is out of setting range (" + Global.HealthSettingList[0].Zero5.ToString() + ")";

                        // The SMART branches gate mail on the Active flag instead of MailedCheck.
                        // Mail goes out for the first drive that trips the alarm in a pass, and
                        // SelectAlarm below then marks the alarm active. The message itself is
                        // still queued for every drive that trips it.
                        if (Global.AlarMailSwitch == "On" && !ActiveCheck("SMART_Zero5_Alarm"))
                        {
                            form_Email.SMTPmail("VALROREX Alarm(" + DateTime.Now.ToString("yyyy/MM/dd - HH:mm:ss") + ")", "Detect " + Global.OriginalHDDsName[Global.HealthSMARTlist[i].ReadSequence] + " Health Status '05' is out of range .");
                        }

                        // This overload sets Active only and leaves Mailed as it was.
                        SelectAlarm("SMART_Zero5_Alarm", true);

                        if (!Global.CatchList.Contains(msg + "\r\n"))
                        {
                            if (richTextBox.Text.IndexOf(msg) < 0)
                            {
                                Global.CatchList.Add(msg + "\r\n");
                            }
                        }
                    }

                    // The C5 and C6 branches follow the 05 pattern, each with its own limit, alarm
                    // name and log code.
                    if (AlarmC5(i))
                    {
                        string msg = " - Warring : " + Global.OriginalHDDsName[Global.HealthSMARTlist[i].ReadSequence] + " Health Status 'C5' is out of setting range (" + Global.HealthSettingList[0].C5.ToString() + ")";

                        if (Global.AlarMailSwitch == "On" && !ActiveCheck("SMART_C5_Alarm"))
                        {
                            form_Email.SMTPmail("VALROREX Alarm(" + DateTime.Now.ToString("yyyy/MM/dd - HH:mm:ss") + ")", "Detect " + Global.OriginalHDDsName[Global.HealthSMARTlist[i].ReadSequence] + " Health Status 'C5' is out of range .");
                        }

                        SelectAlarm("SMART_C5_Alarm", true);

                        if (!Global.CatchList.Contains(msg + "\r\n"))
                        {
                            if (richTextBox.Text.IndexOf(msg) < 0)
                            {
                                Global.CatchList.Add(msg + "\r\n");
                            }
                        }
                    }

                    if (AlarmC6(i))
                    {
                        string msg = " - Warring : " + Global.OriginalHDDsName[Global.HealthSMARTlist[i].ReadSequence] + " Health Status 'C6' is out of setting range (" + Global.HealthSettingList[0].C6.ToString() + ")";                        

                        if (Global.AlarMailSwitch == "On" && !ActiveCheck("SMART_C6_Alarm"))
                        {
                            form_Email.SMTPmail("VALROREX Alarm(" + DateTime.Now.ToString("yyyy/MM/dd - HH:mm:ss") + ")", "Detect " + Global.OriginalHDDsName[Global.HealthSMARTlist[i].ReadSequence] + " Health Status 'C6' is out of range .");
                        }

                        SelectAlarm("SMART_C6_Alarm", true);

                        if (!Global.CatchList.Contains(msg + "\r\n"))
                        {
                            if (richTextBox.Text.IndexOf(msg) < 0)
                            {
                                Global.CatchList.Add(msg + "\r\n");
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when HealthSMARTlist is empty. The warning is queued and logged only
                // while it is neither queued nor on screen, and only when SMARTInfo is set.
                string msg = " - Warring : Did not get SMART target item information";

                if (!Global.CatchList.Contains(msg + "\r\n") && richTextBox.Text.IndexOf(msg) < 0 && Global.SMARTInfo)
                {
                    Global.CatchList.Add(msg + "\r\n");
                    Sub_Log.WriteLog(Global.LogSystemFolder, (int)LogType.S999, "65", "05_C5_C6 Disappear");
                }
            }
        }

        /// <summary>
        /// Called between check passes, this clears Active on every alarm so the next pass can set
        /// it again. Mailed is cleared only while AlarMailCycle reads 0 or 3. The counter keeps
        /// growing afterwards, so counting from 0, the first and fourth calls clear Mailed and the
        /// fifth call onward clears only Active.
        /// </summary>
        public void DefaultAlarmSwitch()
        {
            for (int i = 0; i < Global.AllAlarmList.Count; i++)
            {
                Global.AllAlarmList[i].Active = false;

                if (Global.AlarMailCycle == 3 || Global.AlarMailCycle == 0)
                {
                    Global.AllAlarmList[i].Mailed = false;
                }
            }

            Global.AlarMailCycle = Global.AlarMailCycle + 1;
        }

        /// <summary>
        /// Every entry whose name matches is updated, and an unknown name changes nothing.
        /// </summary>
        private void SelectAlarm(string WhichAlarm, bool Active)
        {
            for (int i = 0; i < Global.AllAlarmList.Count; i++)
            {
                if (Global.AllAlarmList[i].AlarmName == WhichAlarm)
                {
                    Global.AllAlarmList[i].Active = Active;
                }
            }
        }

        private void SelectAlarm(string WhichAlarm, bool Active, bool Mail)
        {
            for (int i = 0; i < Global.AllAlarmList.Count; i++)
            {
                if (Global.AllAlarmList[i].AlarmName == WhichAlarm)
                {
                    Global.AllAlarmList[i].Active = Active;
                    Global.AllAlarmList[i].Mailed = Mail;
                }
            }
        }

        /// <summary>
        /// Returns the Active flag of the last entry with that name, or false when no entry
        /// matches.
        /// </summary>
        private bool ActiveCheck(string WhichAlarm)
        {
            bool ActiveFlag = false;
            for (int i = 0; i < Global.AllAlarmList.Count; i++)
            {
                if (Global.AllAlarmList[i].AlarmName == WhichAlarm)
                {
                    ActiveFlag = Global.AllAlarmList[i].Active;
                }
            }
            return ActiveFlag;
        }

        /// <summary>
        /// MailCount counts calls per alarm. The method returns true at counts 1 and 10 and resets
        /// 10 to 1, so counting from zero, calls 1, 10, 19 and so on return true. It stops at the
        /// first matching entry that fires.
        /// </summary>
        private bool MailedCheck(string WhichAlarm)
        {
            bool MailedFlag = false;
            for (int i = 0; i < Global.AllAlarmList.Count; i++)
            {
                if (Global.AllAlarmList[i].AlarmName == WhichAlarm)
                {
                    Global.AllAlarmList[i].MailCount = Global.AllAlarmList[i].MailCount + 1;

                    if (Global.AllAlarmList[i].MailCount == 1 || Global.AllAlarmList[i].MailCount == 10)
                    {
                        MailedFlag = true;

                        if (Global.AllAlarmList[i].MailCount == 10)
                        {
                            Global.AllAlarmList[i].MailCount = 1;
                        }

                        return MailedFlag;
                    }                    
                }
            }

            return MailedFlag;
        }

        /// <summary>
        /// An out-of-range reading increments the drive's Zero5LogCount, found through the entry's
        /// ReadSequence. The method returns true and logs only at counts 1 and 10, then resets the
        /// count to 1, so counting from zero, hits 1, 10, 19 and so on report. A reading of 999999,
        /// or one at or below the limit, returns false and leaves the counter unchanged.
        /// </summary>
        private bool AlarmZero5(int WhichVALROREX)
        {
            bool AlarmZero5Flag = false;

            if (Global.HealthSMARTlist[WhichVALROREX].Zero5 != 999999 && Global.HealthSMARTlist[WhichVALROREX].Zero5 > Global.HealthSettingList[0].Zero5)
            {
                Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].Zero5LogCount = Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].Zero5LogCount + 1;
                
                if (Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].Zero5LogCount == 1 || Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].Zero5LogCount == 10)
                {
                    AlarmZero5Flag = true;

                    Sub_Log.WriteLog(Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].CodeName, Global.HealthSMARTlist[WhichVALROREX].ReadSequence, "62", "05_Failed : " + Global.HealthSMARTlist[WhichVALROREX].Zero5);

                    Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].Zero5LogCount = 1;
                }
            }
            else
            {
                AlarmZero5Flag = false;
            }

            return AlarmZero5Flag;
        }

        /// <summary>
        /// Works the same way as AlarmZero5 for C5, using C5LogCount and log code "63".
        /// </summary>
        private bool AlarmC5(int WhichVALROREX)
        {
            bool AlarmC5Flag = false;
            if (Global.HealthSMARTlist[WhichVALROREX].C5 != 999999 && Global.HealthSMARTlist[WhichVALROREX].C5 > Global.HealthSettingList[0].C5)
            {
                Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C5LogCount = Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C5LogCount + 1;

                if (Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C5LogCount == 1 || Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C5LogCount == 10)
                {
                    AlarmC5Flag = true;

                    Sub_Log.WriteLog(Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].CodeName, Global.HealthSMARTlist[WhichVALROREX].ReadSequence, "63", "C5_Failed : " + Global.HealthSMARTlist[WhichVALROREX].C5);

                    Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C5LogCount = 1;
                }
            }
            else
            {
                AlarmC5Flag = false;
            }

            return AlarmC5Flag;
        }

        /// <summary>
        /// Works the same way as AlarmZero5 for C6, using C6LogCount and log code "64".
        /// </summary>
        private bool AlarmC6(int WhichVALROREX)
        {
            bool AlarmC6Flag = false;
            if (Global.HealthSMARTlist[WhichVALROREX].C6 != 999999 && Global.HealthSMARTlist[WhichVALROREX].C6 > Global.HealthSettingList[0].C6)
            {
                Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C6LogCount = Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C6LogCount + 1;

                if (Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C6LogCount == 1 || Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C6LogCount == 10)
                {
                    AlarmC6Flag = true;

                    Sub_Log.WriteLog(Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].CodeName, Global.HealthSMARTlist[WhichVALROREX].ReadSequence, "64", "C6_Failed : " + Global.HealthSMARTlist[WhichVALROREX].C6);

                    Global.SATAllinfoList[Global.HealthSMARTlist[WhichVALROREX].ReadSequence].C6LogCount = 1;
                }
            }
            else
            {
                AlarmC6Flag = false;
            }

            return AlarmC6Flag;
        }

        /// <summary>
        /// WhichVALROREX indexes combine_hdd_info and SATAllinfoList; WhichAlarmGroup indexes the
        /// limit recipe.
        /// </summary>
        private bool AlarmTemp(int WhichVALROREX, int WhichAlarmGroup)
        {
            // Only one tag is stripped, with "[R]" taking precedence over "[S]". What remains must
            // parse as an integer, or Convert.ToInt32 throws.
            string MyTemp = Global.combine_hdd_info[WhichVALROREX].RAID_CurrentTemp;

            if (MyTemp.IndexOf("[R]") >= 0)
            {
                MyTemp = MyTemp.Replace("[R]", "");
            }
            else if (MyTemp.IndexOf("[S]") >= 0)
            {
                MyTemp = MyTemp.Replace("[S]", "");
            }

            bool AlarmTempFlag = false;
            int CurrentTemp = Convert.ToInt32(MyTemp);

            // The lower bound is inclusive. With MinTemp 0 and MaxTemp 60, readings of 0 and 61
            // alarm while 1 and 60 do not. Unlike the fan check, the flag is set on every
            // out-of-range reading, and only the log is throttled through TempLogCount.
            if (CurrentTemp <= Global.AlarmRecipeList[WhichAlarmGroup].MinTemp || CurrentTemp > Global.AlarmRecipeList[WhichAlarmGroup].MaxTemp)
            {
                AlarmTempFlag = true;

                Global.SATAllinfoList[WhichVALROREX].TempLogCount++;

                if (Global.SATAllinfoList[WhichVALROREX].TempLogCount == 1 || Global.SATAllinfoList[WhichVALROREX].TempLogCount == 10)
                {
                    Sub_Log.WriteLog(Global.SATAllinfoList[WhichVALROREX].CodeName, WhichVALROREX, "60", "Temp_Failed : " + CurrentTemp.ToString());

                    Global.SATAllinfoList[WhichVALROREX].TempLogCount = 1;
                }
            }
            else
            {
                AlarmTempFlag = false;
            }

            return AlarmTempFlag;
        }

        private bool AlarmFan(int WhichVALROREX, int WhichAlarmGroup)
        {
            // One "[R]" or "[S]" tag is stripped, then "RPM", so "[R]1200 RPM" becomes "1200".
            // Only a reading below the recipe's Fan value counts as low; a reading equal to it
            // does not.
            string MyFan = Global.combine_hdd_info[WhichVALROREX].RAID_Fan_Speed_rpm;

            if (MyFan.IndexOf("[R]") >= 0)
            {
                MyFan = MyFan.Replace("[R]", "");
            }
            else if (MyFan.IndexOf("[S]") >= 0)
            {
                MyFan = MyFan.Replace("[S]", "");
            }

            if (MyFan.IndexOf("RPM") >= 0)
            {
                MyFan = MyFan.Replace("RPM", "").Trim();
            }

            bool AlarmFanFlag = false;
            int Currentspeed = Convert.ToInt32(MyFan);

            if (Currentspeed < Global.AlarmRecipeList[WhichAlarmGroup].Fan)
            {
                Global.SATAllinfoList[WhichVALROREX].FanLogCount++;

                if (Global.SATAllinfoList[WhichVALROREX].FanLogCount == 1 || Global.SATAllinfoList[WhichVALROREX].FanLogCount == 10)
                {
                    AlarmFanFlag = true;
                    Sub_Log.WriteLog(Global.SATAllinfoList[WhichVALROREX].CodeName, WhichVALROREX, "61", "Fan_Failed : " + Currentspeed.ToString());

                    Global.SATAllinfoList[WhichVALROREX].FanLogCount = 1;
                }
            }
            else
            {
                AlarmFanFlag = false;
            }

            return AlarmFanFlag;
        }
    }
}
