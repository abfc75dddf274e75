/*
 * Adds or removes a machine-wide Windows Run entry for this executable, which Windows starts at
 * sign-in.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace QuataRen
{
    public class Sub_AutoStart
    {
        /// <summary>
        /// CreateSubKey opens the key, creating it and its parents if missing, with write access.
        /// Under HKLM this needs administrator rights, otherwise it throws.
        /// </summary>
        private static RegistryKey getRunKey()
        {
            return Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
        }

        /// <summary>
        /// Reports whether a value named key exists. GetValue returns the "找不到" default when the
        /// value is missing, and comparing against that text decides the result.
        /// </summary>
        private bool chk(string key)
        {
            Boolean flag = true;
            RegistryKey rg = getRunKey();

            object regVal = rg.GetValue(key, "找不到");

            rg.Close();

            if (regVal.ToString() == "找不到")
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// With true, this writes the executable path, stripped of quote characters, under the name
        /// "VALROREX Eye Plus.exe"; with false, it deletes that value only if it is present. Any
        /// exception, such as missing administrator rights, ends in a message box.
        /// </summary>
        public void AutoStart(bool isAuto)
        {
            try
            {
                if (isAuto)
                {
                    RegistryKey key = getRunKey();
                    key.SetValue("VALROREX Eye Plus.exe", System.Windows.Forms.Application.ExecutablePath.Replace("\"", ""));
                    key.Close();
                }
                else
                {
                    RegistryKey key = getRunKey();
                    if (key.GetValue("VALROREX Eye Plus.exe", "找不到").ToString() != "找不到")
                    {
                        key.DeleteValue("VALROREX Eye Plus.exe");
                    }
                    key.Close();
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("您需要管理員許可權修改", "提示");
            }
        }
    }
}
