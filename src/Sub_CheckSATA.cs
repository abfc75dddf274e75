/*
 * Maintains the SATA side of the shared Global.WannaConnectList. WaySATA and AutoSetSATA append
 * SATA entries with no port, built from the detected device lists. SelectSATAfail checks
 * WannaConnectList position by position against ARAIDcodeNameList. CheckAllSATA only marks every
 * SATValrorexInfoList entry as connected.
 */
using System;
namespace QuataRen
{
    public class Sub_CheckSATA
    {
        /// <summary>
        /// Adds a SATA entry for every detected code name not already in WannaConnectList.
        /// DetectVALROREXList and SATValrorexInfoList are indexed in parallel with ARAIDcodeNameList.
        /// </summary>
        public void AutoSetSATA()
        {
            // The guard compares counts only. Once WannaConnectList is as long as
            // ARAIDcodeNameList, nothing is added even if some code names are absent from it.
            if (Global.WannaConnectList.Count < Global.ARAIDcodeNameList.Count)
            {
                for (int i = 0; i < Global.ARAIDcodeNameList.Count; i++)
                {
                    bool isSame = false;
                    for (int h = 0; h < Global.WannaConnectList.Count; h++)
                    {
                        if (Global.ARAIDcodeNameList[i] == Global.WannaConnectList[h].CodeName)
                        {
                            isSame = true;
                        }
                    }

                    if (!isSame)
                    {
                        Global.WannaConnectList.Add(new SettingPort
                        {
                            DeviceModel = Global.DetectVALROREXList[i],
                            ReadSequence = Global.SATValrorexInfoList[i].ReadSequence,
                            CodeName = Global.ARAIDcodeNameList[i],
                            TransferMode = "SATA"
                        });
                    }
                }
            }
        }
        /// <summary>
        /// 設定SATA測試
        /// </summary>
        public bool WaySATA()
        {

            // Appends without checking for existing entries, so each call adds another SATA entry
            // per device. DeviceModel is the code name before the first '-', which must be
            // present; "X1-ABC" gives "X1". Returns false and adds nothing when the list is empty.
            if (Global.SATValrorexInfoList.Count > 0)
            {
                for (int i = 0; i < Global.SATValrorexInfoList.Count; i++)
                {
                    Global.SATValrorexInfoList[i].ConnectState = true;

                    int index = Global.SATValrorexInfoList[i].CodeName.IndexOf("-");
                    Global.WannaConnectList.Add(new SettingPort
                    {
                        DeviceModel = Global.SATValrorexInfoList[i].CodeName.Substring(0, index),
                        TransferMode = "SATA",
                        COMPort = "",
                        ObjectPort = null,
                        ReadSequence = Global.SATValrorexInfoList[i].ReadSequence,
                        CodeName = Global.SATValrorexInfoList[i].CodeName
                    });

                }
                
                return true;
            }


            return false;
        }
        public bool SelectSATAfail()
        {
            Global.SATAfail = false;
            // The comparison is by index, so ARAIDcodeNameList must be at least as long as
            // WannaConnectList. Any position whose code name differs sets the flag, and matching
            // positions are logged with 623.
            for (int i = 0; i < Global.WannaConnectList.Count; i++)
            {
                if (Global.WannaConnectList[i].CodeName != Global.ARAIDcodeNameList[i])
                {
                    Global.SATAfail = true;
                }
                else
                {
                    Sub_Log.WriteLog(Global.WannaConnectList[i].CodeName, Global.WannaConnectList[i].ReadSequence, "623", "SATA_Trans : "
                                                                    + Global.WannaConnectList[i].DeviceModel);
                }
            }
            return Global.SATAfail;
        }
        public bool CheckAllSATA()
        {
            // Returns true when at least one entry exists, after marking all of them connected.
            if (Global.SATValrorexInfoList.Count>0) 
            {
                for (int i = 0; i < Global.SATValrorexInfoList.Count; i++)
                {
                    Global.SATValrorexInfoList[i].ConnectState = true;
                }
                return true;
            }
            return false;
        }
    }
}
