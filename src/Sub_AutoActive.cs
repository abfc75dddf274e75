/*
 * Picks the startup connection path. If saved RS232 entries exist and at least one saved port is
 * still present, they are used; otherwise SATA detection runs alone. RenewAutoList refreshes the
 * saved entries from the current connection list.
 */
using System.Collections.Generic;
using System.IO.Ports;

namespace QuataRen
{
    public class Sub_AutoActive
    {
        Sub_CheckSATA sub_CheckSATA = new Sub_CheckSATA();
        Sub_CheckCOMport sub_CheckCOMport = new Sub_CheckCOMport();

        /// <summary>
        /// IsGhostComport runs only when saved entries exist, and it removes saved entries whose
        /// port is gone. When WannaConnectList is non-empty after ActiveCheck, AutoSetSATA runs
        /// twice.
        /// </summary>
        public void AutoWay()
        {   
            //先找RS232, 然後SATA
            if (Global.LastRS232List.Count > 0 && !IsGhostComport()) //RS232有紀錄
            {
                //檢查上次紀錄的Port有存在, 並設定到Global.ManagerComportList
                sub_CheckCOMport.ActiveCheck();

                if (Global.WannaConnectList.Count > 0)
                {
                    sub_CheckSATA.AutoSetSATA();
                }

                sub_CheckSATA.AutoSetSATA();
            }
            else//RS232沒有紀錄就自動SATA
            {
                sub_CheckSATA.WaySATA();
            }
        }

        /// <summary>
        /// Returns true only when removing absent ports empties LastRS232List. The loop walks a
        /// copy, so removals from the global list do not shift it, and port names must match
        /// exactly.
        /// </summary>
        private bool IsGhostComport()
        {
            bool ActiveFlag = true;

            List<string> MyComportName = new List<string>(SerialPort.GetPortNames());
            List<ActiveRS232> MywannaList = new List<ActiveRS232>(Global.LastRS232List);

            // If there are no COM ports at all, the flag stays true and every entry is removed.
            for (int j = 0; j < MywannaList.Count; j++)
            {
                for (int i = 0; i < MyComportName.Count; i++)
                {
                    if (MywannaList[j].COMPort != MyComportName[i])
                    {
                        ActiveFlag = true;
                    }
                    else
                    {
                        ActiveFlag = false;
                        break;
                    }
                }
                if (ActiveFlag)
                {
                    Global.LastRS232List.Remove(MywannaList[j]);

                    if (Global.LastRS232List.Count == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds LastRS232List from the RS232 entries in WannaConnectList, and keeps the old
        /// list when there are none. The old list object is cleared before it is replaced.
        /// </summary>
        public void RenewAutoList()
        {
            if (Global.WannaConnectList.Count > 0)
            {                
                List<ActiveRS232> MyrenewList = new List<ActiveRS232>();

                for (int i = 0; i < Global.WannaConnectList.Count; i++)
                {
                    if (Global.WannaConnectList[i].TransferMode == "RS232")
                    { 
                        MyrenewList.Add(new ActiveRS232() { CodeName = Global.WannaConnectList[i].CodeName, COMPort = Global.WannaConnectList[i].COMPort });
                    }
                }

                if (MyrenewList.Count>0)
                {
                    Global.LastRS232List.Clear();
                    Global.LastRS232List = MyrenewList;
                }
            }
        }
    }
}
