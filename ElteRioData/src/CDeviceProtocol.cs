using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Management;
using System.Net;
using SP.Utilities.LogHelper;

namespace ElteRio.Data
{
    public class CDeviceProtocol
    {
        #region 心跳压栈
        /// <summary>
        /// 心跳压栈
        /// </summary>
        public static byte[] HeartPacketpage(int nUserId, string strUserName, string strPassword, string strLocalIp, int command)
        {
            // Packet length is 23 bytes plus the UTF-8 name bytes plus the UTF-8 password bytes;
            // for example, user "abc" and password "1234" give 23 + 3 + 4 = 30 bytes.
            List<byte> listHead = new List<byte>();
            listHead.Add((byte)'A');
            listHead.Add((byte)'N');
            listHead.Add((byte)'D');
            listHead.Add(1);
            listHead.Add((byte)'P');
            // Convert.ToByte throws OverflowException when command is outside 0..255.
            listHead.Add(Convert.ToByte(command));
            // BitConverter follows machine byte order, so on a little-endian machine, taking index
            // 3 down to 0 writes the ID most significant byte first: 258 gives {2,1,0,0}, which is
            // written as 0,0,1,2.
            byte[] bUserId = BitConverter.GetBytes(nUserId);
            listHead.Add(bUserId[3]);
            listHead.Add(bUserId[2]);
            listHead.Add(bUserId[1]);
            listHead.Add(bUserId[0]);
            byte[] bUserName = Encoding.UTF8.GetBytes(strUserName);
            // Only the two low bytes of the length are written, high byte first, so lengths above
            // 65535 lose their upper bits; a 3-byte name is prefixed 0x00, 0x03.
            byte[] bUserNameLen = BitConverter.GetBytes(bUserName.Length);
            listHead.Add(bUserNameLen[1]);
            listHead.Add(bUserNameLen[0]);
            for (int i = 0; i < bUserName.Length; i++)
            {
                listHead.Add(bUserName[i]);
            }
            byte[] bPassword = Encoding.UTF8.GetBytes(strPassword);
            byte[] bPasswordLen = BitConverter.GetBytes(bPassword.Length);
            listHead.Add(bPasswordLen[1]);
            listHead.Add(bPasswordLen[0]);
            for (int i = 0; i < bPassword.Length; i++)
            {
                listHead.Add(bPassword[i]);
            }
            // Each of the first four dot-separated parts must parse as 0..255. Convert.ToByte
            // throws FormatException for non-numeric or empty text and OverflowException above
            // 255. Fewer than four parts throws IndexOutOfRangeException, and parts after the
            // fourth are ignored.
            string[] str = strLocalIp.Split('.');
            listHead.Add(Convert.ToByte(str[0]));
            listHead.Add(Convert.ToByte(str[1]));
            listHead.Add(Convert.ToByte(str[2]));
            listHead.Add(Convert.ToByte(str[3]));

            // These five trailing bytes are constants, the same in every packet.
            listHead.Add(0);
            listHead.Add(0x03);
            listHead.Add(1);
            listHead.Add(0);
            listHead.Add(5);
            return listHead.ToArray();
        }
        #endregion

        #region 获取网卡IP
        /// <summary> 
        /// This method is used to get the ip of local machine.
        /// </summary> 
        static public string GetLocalIp()
        {
            // Addresses gather here across adapters so that both the normal return and the catch
            // block can hand back the first one found.
            List<string> arrResult = new List<string>();
            try
            {
                // The numbered debug entries mark how far the scan got; the later ones append how
                // many addresses were collected at that point.
                CLogHelper.WriteLog(typeof(CDeviceProtocol), "1", CLogHelper.LogType.DEBUG);
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                CLogHelper.WriteLog(typeof(CDeviceProtocol), "2" + arrResult.Count.ToString(), CLogHelper.LogType.DEBUG);
                ManagementObjectCollection moc = mc.GetInstances();
                CLogHelper.WriteLog(typeof(CDeviceProtocol), "3" + arrResult.Count.ToString(), CLogHelper.LogType.DEBUG);
                foreach (ManagementObject mo in moc)
                {
                    CLogHelper.WriteLog(typeof(CDeviceProtocol), "4" + arrResult.Count.ToString(), CLogHelper.LogType.DEBUG);
                    string strServiceName = mo["ServiceName"] as string;
                    // Unboxing throws if IPEnabled is missing, and a null ServiceName makes
                    // ToLower below throw; either exception ends the scan in the catch, which
                    // still returns the first address gathered before it.
                    bool bIPEnabled = (bool)mo["IPEnabled"];
                    if (!bIPEnabled)
                    {
                        mo.Dispose();
                        continue;
                    }
                    // An adapter whose service name contains any of these lowercase substrings is
                    // dropped before its addresses are read.
                    if (strServiceName.ToLower().Contains("vmnetadapter") || strServiceName.ToLower().Contains("ppoe") || strServiceName.ToLower().Contains("bthpan")
                       || strServiceName.ToLower().Contains("tapvpn") || strServiceName.ToLower().Contains("ndisip") || strServiceName.ToLower().Contains("sinforvnic"))
                    {
                        mo.Dispose();
                        continue;
                    }
                    string[] adds = mo["IPAddress"] as string[];
                    if (adds != null)
                    {
                        foreach (var add in adds)
                        {
                            if (add != "0.0.0.0")
                            {
                                arrResult.Add(add);
                            }
                        }
                    }

                    mo.Dispose();
                }
                moc.Dispose();
                mc.Dispose();

                CLogHelper.WriteLog(typeof(CDeviceProtocol), "本地IP" + arrResult.Count.ToString(), CLogHelper.LogType.DEBUG);

                if (arrResult.Count > 0)
                    return arrResult[0];
                else
                    return "0.0.0.0";
            }
            catch
            {
                CLogHelper.WriteLog(typeof(CDeviceProtocol), "获取本地IP异常", CLogHelper.LogType.DEBUG);
                if (arrResult.Count > 0)
                    return arrResult[0];
                else
                    return "0.0.0.0";
            }
        }

        static void GetNetworkInterface()
        {
            // The WQL filter keeps only IP-enabled adapters, and no service-name filter is
            // applied, unlike GetLocalIp.
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");

            ManagementObjectCollection moc = mos.Get();

            foreach (ManagementObject mo in moc)
            {
                // Any of these properties can be null for an adapter; casting null to string[]
                // yields null rather than throwing, and the checks below skip those arrays.
                string[] addresses = (string[])mo["IPAddress"];
                string[] subnets = (string[])mo["IPSubnet"];
                string[] gateways = (string[])mo["DefaultIPGateway"];
                Console.WriteLine("Network Card: {0}", mo["Description"]);
                Console.WriteLine("MAC Address: {0}", mo["MACAddress"]);
                if (addresses != null)
                {
                    foreach (string ip in addresses)
                    {
                        Console.WriteLine("IP Address: {0}", ip);
                    }
                }
                if (subnets != null)
                {
                    foreach (string subnet in subnets)
                    {
                        Console.WriteLine("Subnet Mask: {0}", subnet);
                    }
                }
                if (gateways != null)
                {
                    foreach (string gateway in gateways)
                    {
                        Console.WriteLine("Gateway: {0}", gateway);
                    }
                }
            }
        }
        #endregion

        #region 拆包
        /// <summary>
        /// Returns data.Length / size full chunks, followed by one shorter chunk for any remainder:
        /// 10 elements with size 4 give lengths 4, 4 and 2. An empty array returns an empty list,
        /// and size must be positive, because zero throws DivideByZeroException.
        /// </summary>
        private List<T[]> SplitArray<T>(T[] data, int size)//拆包

        {
            var resultArrays = new List<T[]>();

            for (int index = 0; index < data.Length / size; index++)
            {
                var resultArray = new T[size];

                Array.Copy(data, index * size, resultArray, 0, size);

                resultArrays.Add(resultArray);

            }
            if (data.Length % size != 0)
            {
                var resultArray = new T[data.Length % size];
                // The remainder chunk starts at data.Length minus the remainder, so for 10
                // elements and size 4 it copies from index 8 to the end.
                Array.Copy(data, data.Length - data.Length % size, resultArray, 0, data.Length % size);
                resultArrays.Add(resultArray);

            }
            return resultArrays;
        }
        #endregion
    }
}
