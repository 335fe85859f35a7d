/*
 * Decodes a binary heartbeat packet into a device record and sends heartbeat and control commands
 * to a device. AnalysisHeart walks the packet with a running index and checks the length before
 * each variable-size field. It fills the user id, credentials, play windows and local address of
 * the passed device. The two heartbeat senders build packets with CDeviceProtocol.HeartPacketpage
 * and hand them to a search or UDP helper. Every other method builds a request object, serializes
 * it to JSON with Newtonsoft, encodes it as UTF-8 and sends it over a new TCPSend to the device's
 * m_strIp on port 5762. Each then logs the outcome and returns the send result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.ComponentModel;
using ElteRio.Data;
using SP.InternetPort;
using Newtonsoft.Json;
using SP.Utilities.LogHelper;

namespace ElteRio.GUI
{
    /// <summary>
    /// Has no fields, so calls share no state; each command method creates its own TCPSend and
    /// keeps no connection between calls.
    /// </summary>
    public class CDeviceMethod
    {
        /// <summary>
        /// The first six bytes are skipped. From offset 6 the layout is a 4-byte big-endian user
        /// id, a 2-byte name length, the ASCII name, a 2-byte password length, the ASCII password,
        /// a 1-byte window count, 4 bytes per window and 4 address bytes. The method returns false
        /// as soon as the buffer is too short for the next part, and fields already written to
        /// device stay set.
        /// </summary>
        public static bool AnalysisHeart(byte[] byHeart, ref CDeviceData device)
        {
            int nIndex = 6;
            // Twelve bytes cover the skipped header, the user id and the name length; a null
            // buffer returns false before any field is touched.
            if (byHeart == null || byHeart.Length < nIndex + 6)
            {
                return false;
            }
            // Big-endian: bytes 00 00 01 02 give 258. Because the first byte is shifted into the
            // sign bit, a first byte of 0x80 or more yields a negative id.
            device.m_nUserId = (byHeart[nIndex] << 24 | byHeart[nIndex + 1] << 16 | byHeart[nIndex + 2] << 8 | byHeart[nIndex + 3]);
            int nUserNameLen = (byHeart[nIndex + 4] << 8 | byHeart[nIndex + 5]);
            // Requires the name bytes starting at offset 12 plus the two password-length bytes
            // after them, hence 8 beyond the index of 6.
            if (byHeart.Length < nIndex + 8 + nUserNameLen)
            {
                return false;
            }

            byte[] by = new byte[nUserNameLen];
            Array.Copy(byHeart, nIndex + 6, by, 0, nUserNameLen);
            // ASCII decoding turns any byte above 0x7F into '?'.
            device.m_strUserName = Encoding.ASCII.GetString(by);


            // The password length sits right after the name, at offsets 12+len and 13+len.
            int nUserPasswordLen = (byHeart[nIndex + 6 + nUserNameLen] << 8 | byHeart[nIndex + 7 + nUserNameLen]);
            // The trailing +1 reserves the window-count byte that follows the password, so the
            // read after the index update stays inside the buffer.
            if (byHeart.Length < nIndex + nUserNameLen + 8 + nUserPasswordLen + 1)
            {
                return false;
            }
            by = new byte[nUserPasswordLen];
            Array.Copy(byHeart, nIndex + nUserNameLen + 8, by, 0, nUserPasswordLen);
            device.m_strPassword = Encoding.ASCII.GetString(by);



            // Moves the index to the window-count byte. With a name length of 5 and a password
            // length of 3, the name is at 12..16, the password length at 17..18, the password at
            // 19..21, and the count at 22.
            nIndex = nIndex + nUserNameLen + 8 + nUserPasswordLen;
            int nPlayWindowNum = byHeart[nIndex++];
            // Covers four bytes per window plus the four address bytes. Continuing the example
            // with 2 windows, the index is 23 after the count, so the buffer must hold at least 23
            // + 8 + 4 = 35 bytes.
            if (byHeart.Length < nIndex + nPlayWindowNum * 4 + 4)
            {
                return false;
            }
            // Every byte read here was covered by the check above, so windows are added all or
            // none. They are appended to device.m_listPlayWindow, which this method does not
            // clear.
            for (int i = 0; i < nPlayWindowNum; i++)
            {
                CPlayWindow playWindow = new CPlayWindow();
                playWindow.m_nID = byHeart[nIndex++];
                playWindow.m_nPlayMode = byHeart[nIndex++];
                playWindow.m_nSwitchMode = byHeart[nIndex++];
                playWindow.m_nSwitchTime = byHeart[nIndex++];
                device.m_listPlayWindow.Add(playWindow);
            }

            by = new byte[4];
            // The 4 address bytes are written as a dotted address, the form HeartPacketpage reads.
            Array.Copy(byHeart, nIndex, by, 0, 4);
            device.m_strLocalIP = string.Join(".", by);                        

            return true;
        }
        /// <summary>
        /// Builds two heartbeat packets from the same user data that differ only in the last
        /// HeartPacketpage argument, 2 and 3. It passes both, with the BackgroundWorker, to
        /// CSearchIP.Heart and returns that result unchanged.
        /// </summary>
        public bool Heart(CSearchIP search, int nUserId, string strUserName, string strPassword, string strLocalIp, System.ComponentModel.BackgroundWorker bw )
        {
            byte[] byHeart = CDeviceProtocol.HeartPacketpage(nUserId, strUserName, strPassword, strLocalIp, 2);
            byte[] byReply = CDeviceProtocol.HeartPacketpage(nUserId, strUserName, strPassword, strLocalIp, 3);
            return search.Heart(byHeart, byReply, bw);
        }

        /// <summary>
        /// Sends only the packet built with argument 2, through CUdpOperate, with no second packet
        /// and no worker.
        /// </summary>
        public bool Heart1(CUdpOperate search, int nUserId, string strUserName, string strPassword, string strLocalIp)
        {
            byte[] byHeart = CDeviceProtocol.HeartPacketpage(nUserId, strUserName, strPassword, strLocalIp, 2);
            return search.Heart(byHeart);
        }

        //获取设备的系统设置参数
        public bool GetDeviceSetPar(CDeviceData device)
        {
            RequestSystemSetting xparData = new RequestSystemSetting();
            // The request carries no arguments; the JSON shape comes entirely from
            // RequestSystemSetting.
            string sendStr = JsonConvert.SerializeObject(xparData);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            // The result is only what SendData reports; this method reads no reply, so any
            // settings the device returns must be handled elsewhere.
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "获取系统设置参数:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        //设备重启
        public bool RestartDevice(CDeviceData device)
        {
            Restart rest = new Restart();
            string sendStr = JsonConvert.SerializeObject(rest);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            // Every command uses the fixed port 5762 written into each method, so the port has to
            // be changed in each one.
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "重启设备:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //设备关机
        public bool ShutDevice(CDeviceData device)
        {
            CShutDownDevice shutDown = new CShutDownDevice();

            // The request object is built with no arguments and serialized as is.
            string sendStr = JsonConvert.SerializeObject(shutDown);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "关闭设备:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //设置设备的时间校正
        public bool SetDeviceTimeCorrection(CDeviceData device, long time, string zone)
        {
            // time and zone go into TimeCorrection unchanged; this method does no range or format
            // check on them.
            TimeCorrection timeCorrection = new TimeCorrection(time, zone);

            string sendStr = JsonConvert.SerializeObject(timeCorrection);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置时间校正:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }
        //设置设备亮度
        public bool SetDeviceBrightness(CDeviceData device, int value)
        {
            // The brightness value is passed as given; any limits depend on SetBrightness or the
            // device.
            SetBrightness brightness = new SetBrightness(value);
            string sendStr = JsonConvert.SerializeObject(brightness);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置亮度:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        //设置多媒体颜色
        public bool SetDeviceColor(CDeviceData device, int nRed, int nGreen, int nBlue)
        {

            // The three channel values go into SetColor as given, with no check in this method.
            SetColor color = new SetColor(nRed, nGreen, nBlue);

            string sendStr = JsonConvert.SerializeObject(color);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置颜色:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        //设置设备音量
        public bool SetDeviceVolume(CDeviceData device, int value)
        {
            // Same send path as the other setters; the volume value is not checked here.
            SetSystemVolume system = new SetSystemVolume(value);

            string sendStr = JsonConvert.SerializeObject(system);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置声音:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }
        //设置多媒体背景颜色
        public bool SetDeviceBackColor(CDeviceData device, int value)
        {
            // The colour arrives as a single int and is passed to BackgroundColor without being
            // split into channels here.
            BackgroundColor backgroundColor = new BackgroundColor(value);
            string sendStr = JsonConvert.SerializeObject(backgroundColor);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置背景颜色:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }


        //请求系统声音
        public bool GetSystemVolume(CDeviceData device)
        {
            RequestSystemVolume volume = new RequestSystemVolume();

            string sendStr = JsonConvert.SerializeObject(volume);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            // Like GetDeviceSetPar, this returns only the send result and reads no reply.
            bool bret = send.SendData(device.m_strIp, 5762, sendData);

            CLogHelper.WriteLog(typeof(CDeviceMethod), "获取系统声音:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        public bool SetSystemAdvancePar(CDeviceData device, SystemAdvanceSettings setting)
        {
            // Unlike the other commands, the caller's settings object is serialized directly, so
            // its serializable members decide the JSON that is sent.
            string sendStr = JsonConvert.SerializeObject(setting);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置高级参数:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //多媒体图像旋转
        public bool SetLedRotation(CDeviceData device, int value)
        {
            // The rotation value is passed through unchanged to LedRotation.
            LedRotation rotation = new LedRotation(value);
            string sendStr = JsonConvert.SerializeObject(rotation);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置旋转:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        //多媒体显示开关
        public bool SetLedOnOff(CDeviceData device, bool bTurnOn)
        {
            // The flag goes to TurnOnOffLed as given, so the same method both turns the display on
            // and turns it off.
            TurnOnOffLed onOff = new TurnOnOffLed(bTurnOn);

            string sendStr = JsonConvert.SerializeObject(onOff);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "打开/关闭LED:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        //视频源切换
        public bool SetVideoSource(CDeviceData device, int value)
        {
            // The source number is passed to SwitchVideoSource as given; this method does not
            // check it.
            SwitchVideoSource videoSource = new SwitchVideoSource(value);

            string sendStr = JsonConvert.SerializeObject(videoSource);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);

            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置视频源:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //设置设备的时钟
        public bool SetDeviceClock(CDeviceData device, List<int> arr)
        {
            // The list goes into SetClockPar as given; this method neither copies nor checks it.
            SetClockPar clock = new SetClockPar(arr);

            string sendStr = JsonConvert.SerializeObject(clock);

            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "设置设备时钟:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //请求设备的时钟
        public bool GetDeviceClock(CDeviceData device)
        {
            RequestClockPar clock = new RequestClockPar();

            string sendStr = JsonConvert.SerializeObject(clock);

            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            // Returns only the send result; any clock values from the device are not read in this
            // method.
            bool bret = send.SendData(device.m_strIp, 5762, sendData);

            CLogHelper.WriteLog(typeof(CDeviceMethod), "获得时钟:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }

        //灰度测试
        public bool SetGrayTest(CDeviceData device, int color, int value)
        {
            // The colour and level are passed unchanged into the gray-test request.
            GrayTest test = new GrayTest(color, value);
            string sendStr = JsonConvert.SerializeObject(test);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);

            CLogHelper.WriteLog(typeof(CDeviceMethod), "灰度测试:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }
        //渐变测试
        public bool SetGradTest(CDeviceData device, int color, int speed)
        {
            // The colour and speed are passed unchanged into the gradient-test request.
            GradTest test = new GradTest(color, speed);
            string sendStr = JsonConvert.SerializeObject(test);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);

            CLogHelper.WriteLog(typeof(CDeviceMethod), "渐变测试:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }
        //扫描线测试
        public bool SetScanLineTest(CDeviceData device, int type, int speed, int interval)
        {
            // The type, speed and interval are passed unchanged to ScanLineTest.
            ScanLineTest test = new ScanLineTest(type, speed, interval);

            string sendStr = JsonConvert.SerializeObject(test);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "扫描线测试:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }
        //查找位置
        public bool LookLedPosition(CDeviceData device, int x, int y)
        {
            // The coordinates are passed unchanged to LookPosition, with no bounds check in this
            // method.
            LookPosition look = new LookPosition(x, y);

            string sendStr = JsonConvert.SerializeObject(look);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "查看位置:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }
        //关闭测试
        public bool CloseLedTest(CDeviceData device, int type)
        {
            // The type is passed to CloseTest as given; this method does not track which test is
            // running.
            CloseTest test = new CloseTest(type);

            string sendStr = JsonConvert.SerializeObject(test);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "关闭测试:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //整合测试
        public bool SetIntegrationTest(CDeviceData device)
        {
            // Takes no test parameters; the request is fully defined by IntegrationTest.
            IntegrationTest test = new IntegrationTest();

            string sendStr = JsonConvert.SerializeObject(test);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "整合测试:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }

        //暂停测试
        public bool PauseLedTest(CDeviceData device, int type)
        {
            PauseTest test = new PauseTest(type);

            string sendStr = JsonConvert.SerializeObject(test);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            // Sent like every other command; a false result means only that SendData failed, and
            // nothing is retried here.
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CDeviceMethod), "暂停测试:" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;

        }
         

    }

}
