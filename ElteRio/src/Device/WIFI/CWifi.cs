/*
 * Lists the wireless networks Windows reports by running netsh and parsing its text output line by
 * line. The connected SSID comes from the interfaces output, and a network in the networks output
 * is flagged when its name equals it. Any exception is logged as a warning, and the networks
 * parsed up to that point are returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace ElteRio.Device.WIFI
{
    /// <summary>
    /// 本机的无线网络，读自Windows的netsh wlan
    /// </summary>
    public class CWifi
    {
        private static string Netsh(string strArguments)
        {
            // Runs netsh with no window and its output redirected, so the output can be read as a
            // string.
            ProcessStartInfo info = new ProcessStartInfo("netsh", strArguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
            using (Process process = Process.Start(info))
            {
                // All output is read before waiting, so the process cannot stall on a full output
                // pipe.
                string strOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return strOutput;
            }
        }

        /// <summary>
        /// The networks this PC sees, the one it is connected to flagged; none when the PC has no
        /// wireless adapter.
        /// </summary>
        public List<WIFISSID> ScanSSID()
        {
            List<WIFISSID> listWifi = new List<WIFISSID>();
            try
            {
                // Multiline makes ^ and $ match per line. BSSID lines fail because after the
                // leading whitespace the pattern needs the letters SSID.
                Match connected = Regex.Match(Netsh("wlan show interfaces"), @"^\s*SSID\s*:\s*(.*?)\s*$", RegexOptions.Multiline);
                WIFISSID wifi = null;
                foreach (string strLine in Netsh("wlan show networks").Split('\n'))
                {
                    // Network headers read like "SSID 1 : name". The lazy group followed by \s*
                    // drops the \r left by splitting on \n.
                    Match ssid = Regex.Match(strLine, @"^SSID \d+\s*:\s*(.*?)\s*$");
                    Match auth = Regex.Match(strLine, @"^\s*Authentication\s*:\s*(.*?)\s*$");
                    if (ssid.Success)
                    {
                        wifi = new WIFISSID { SSID = ssid.Groups[1].Value };
                        // flag is 1 only for the network whose name equals the connected SSID.
                        wifi.flag = connected.Success && connected.Groups[1].Value == wifi.SSID ? 1 : 0;
                        listWifi.Add(wifi);
                    }
                    else if (auth.Success && wifi != null)
                    {
                        // An Authentication line belongs to the latest header: "Open" gives 0 and
                        // any other value gives 1. Only the English labels match.
                        wifi.nType = auth.Groups[1].Value == "Open" ? 0 : 1;
                    }
                }
            }
            catch (Exception ex)
            {
                SP.Utilities.LogHelper.CLogHelper.WriteLog(typeof(CWifi), ex, SP.Utilities.LogHelper.CLogHelper.LogType.WARN);
            }
            return listWifi;
        }
    }
}
