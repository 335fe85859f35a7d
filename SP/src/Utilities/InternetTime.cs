/*
 * Gets the current time from the network in two ways. GetBeijingTime1 downloads a
 * semicolon-separated text page over HTTP and builds a date from fields in it; on any error it
 * falls back to a fixed date. DataStandardTime queries public daytime servers on TCP port 13 in a
 * set order until one returns bytes. It then parses that reply and shifts it by eight hours.
 */
using System;
using System.Text;
using System.Net.Sockets;
namespace SP.Utilities
{
    public class InternetTime
    {
        /// <summary>
        /// The body, split on ';', must hold name=value pairs: day, month and year at indexes 1 to
        /// 3, and hour, minute and second at 5 to 7. Index 4 is skipped. A reply with too few
        /// fields, a missing '=' or a value that won't parse throws inside the try. Like a
        /// WebException, it then yields the fallback date.
        /// </summary>
        public static DateTime GetBeijingTime1()
        {
            DateTime dtResult;
            System.Net.WebRequest wrt = null;
            System.Net.WebResponse wrp = null;
            try
            {
                wrt = System.Net.WebRequest.Create("http://www.beijing-time.org/time.asp");
                wrt.Timeout = 5000;              //超时时间5秒
                wrp = wrt.GetResponse();
                string html = string.Empty;
                using (System.IO.Stream stream = wrp.GetResponseStream())
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.UTF8))
                    {
                        html = sr.ReadToEnd();
                    }
                }
                string[] tmpArray = html.Split(';');
                for (int i = 0; i < tmpArray.Length; i++) tmpArray[i] = tmpArray[i].Replace("\r\n", "");   //清除换行符

                string strDate = tmpArray[1].Split('=')[1];
                string strMonth = tmpArray[2].Split('=')[1];
                string strYear = tmpArray[3].Split('=')[1];
                string strHour = tmpArray[5].Split('=')[1];
                string strMinute = tmpArray[6].Split('=')[1];
                string strSecond = tmpArray[7].Split('=')[1];
                // DateTime.Parse reads the assembled year-month-day hour:minute:second text using
                // the machine's current culture.
                dtResult = DateTime.Parse(strYear + "-" + strMonth + "-" + strDate + " " + strHour + ":" + strMinute + ":" + strSecond);
            }
            catch (System.Net.WebException)
            {
                return DateTime.Parse("2011-1-1");
            }
            catch (Exception)
            {
                return DateTime.Parse("2011-1-1");
            }
            finally
            {
                // Runs on both the success path and the fallback path, closing the response and
                // aborting the request.
                if (wrp != null)
                    wrp.Close();
                if (wrt != null)
                    wrt.Abort();
            }
            return dtResult;
        }
        /// <summary>
        /// Tries up to 13 servers, taking table rows in the order given by sequence. The first
        /// connection whose single Read returns any bytes ends the search. A failed connect or read
        /// closes that client and moves on to the next server. Read is called once per server, so
        /// the reply used is whatever arrived in that one call, at most 60 bytes.
        /// </summary>
        public static DateTime DataStandardTime()
        {
            string[,] NistServer = new string[14, 2]; //标准时间服务器列表

            int[] sequence = { 3, 2, 4, 8, 9, 6, 11, 5, 10, 0, 1, 7, 12 };
            NistServer[0, 0] = "time-a.nist.gov"; NistServer[0, 1] = "129.6.15.28";
            NistServer[1, 0] = "time-b.nist.gov"; NistServer[1, 1] = "129.6.15.29";
            NistServer[2, 0] = "time-a.timefreq.bldrdoc.gov"; NistServer[2, 1] = "132.163.4.101";
            NistServer[3, 0] = "time-b.timefreq.bldrdoc.gov"; NistServer[3, 1] = "132.163.4.102"; 
            NistServer[4, 0] = "time-c.timefreq.bldrdoc.gov"; NistServer[4, 1] = "132.163.4.103";  
            NistServer[5, 0] = "utcnist.colorado.edu"; NistServer[5, 1] = "128.138.140.44";  
            NistServer[6, 0] = "time.nist.gov"; NistServer[6, 1] = "192.43.244.18";
            NistServer[7, 0] = "time-nw.nist.gov"; NistServer[7, 1] = "131.107.1.10";   
            NistServer[8, 0] = "nist1.symmetricom.com"; NistServer[8, 1] = "69.25.96.13";
            NistServer[9, 0] = "nist1-dc.glassey.com"; NistServer[9, 1] = "216.200.93.8";
            NistServer[10, 0] = "nist1-ny.glassey.com"; NistServer[10, 1] = "208.184.49.9";
            NistServer[11, 0] = "nist1-sj.glassey.com"; NistServer[11, 1] = "207.126.98.204";  
            NistServer[12, 0] = "nist1.aol-ca.truetime.com"; NistServer[12, 1] = "207.200.81.113";
            NistServer[13, 0] = "nist1.aol-va.truetime.com"; NistServer[13, 1] = "64.236.96.53";
            const int DefTimePort = 13;                        //标准时间公开端口
            string strStandardTime ;                           //标准时间服务器IP地址 
            byte[] TimeBuff = new byte[60];                    //保存服务器返回的时间信息
            int TimeLen = 0;
            int i = 0;
            for(; i<13; i++)
            {
                TcpClient TcpClientTime = new TcpClient();
               
                strStandardTime = NistServer[sequence[i], 1];
                try
                {
                    TcpClientTime.Connect(strStandardTime, DefTimePort);//连接服务器
                    NetworkStream TimeNetStream = TcpClientTime.GetStream();
                    TimeLen = TimeNetStream.Read(TimeBuff, 0, TimeBuff.Length); //保存返回的时间信息
                    TcpClientTime.Close();
                    if (TimeLen != 0)
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                    //连接不成功则继续下一个连接
                    TcpClientTime.Close();
                    TimeLen = 0;
                    continue;
                }
                
            }
            char[] p = new char[] { ' ' };
            DateTime StandardDateTime = new DateTime();
       
            string TimeStr;
            TimeStr = Encoding.ASCII.GetString(TimeBuff, 0, TimeLen);
            // When every server failed, TimeLen is still 0 and nothing is decoded, so
            // DateTime.MinValue signals that no time was obtained.
            if (TimeStr == "")
            {
                return DateTime.MinValue;
            }
            string[] times = TimeStr.Split(p);
            // Fields 1 and 2 of the space-separated reply are the date and the time, as
            // yy-MM-dd HH:mm:ss whatever the machine's culture.
            StandardDateTime = DateTime.ParseExact(times[1] + " " + times[2], "yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); //获取标准时间日期
            // Adding 8 hours can carry into the date: 23:30 becomes 07:30 on the next day.
            StandardDateTime = StandardDateTime.AddHours(8); //获取本地化标准时间
            return StandardDateTime;
        }
    }
}
