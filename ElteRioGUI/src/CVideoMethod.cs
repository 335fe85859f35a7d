/*
 * Turns each video, scheme, text and media request into a small command object, serializes it to
 * JSON and writes it over a new TCP connection through the private Send. A true result only means
 * the bytes were written. Any answer from the device arrives later and separately, so the read
 * methods start a request but return no data. SendFileToDevice is the one exception: it builds the
 * header and the file pages in memory and hands them to ClientAsynchronous on Flag.TcpPortNumber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ElteRio.Data;
using SP.InternetPort;
using SP.Utilities;
using Newtonsoft.Json;
using SP.Utilities.LogHelper;

namespace ElteRio.GUI
{
    /// <summary>
    /// 视音频播放、定时方案、文字及媒体文件的指令。Like CDeviceMethod, each command goes as UTF-8 JSON
    /// to TCP port 5762 of the device, and the device's answer arrives at the listener.
    /// </summary>
    public class CVideoMethod
    {
        //读取窗口的播放列表
        public bool ReadPlayList(CDeviceData device, int nWinId)
        {
            // Only the request goes out here; the play list itself comes back later through the
            // listener's callback.
            return Send(device, new RequestPlayList(nWinId), "读取播放列表");
        }

        //读取窗口参数
        public bool GetWindowSetPar(CDeviceData device, int nWinId)
        {
            return Send(device, new RequestWindowPar(nWinId), "读取窗口参数");
        }

        //读取定时方案
        public bool GetTimingScheme(CDeviceData device, int nWinId)
        {
            return Send(device, new RequestTimingScheme(nWinId), "读取定时方案");
        }

        //读取定时方案的播放列表，方案号从1开始
        public bool GetTimingSchemePlayList(CDeviceData device, int nWinId, int nProId)
        {
            return Send(device, new RequestSchemePlayList(nWinId, nProId), "读取方案播放列表");
        }

        //读取滚动文字
        public bool GetRollText(CDeviceData device)
        {
            return Send(device, new RequestRollText(), "读取滚动文字");
        }

        //读取多条文字
        public bool GetMutiTextFromDevice(CDeviceData device)
        {
            return Send(device, new RequestMutiText(), "读取多条文字");
        }

        //读取设备中的全部媒体
        public bool GetAllMedia(CDeviceData device)
        {
            return Send(device, new RequestAllMedia(), "读取全部媒体");
        }

        //播放控制：0播放 1上一个 2暂停 3停止 4下一个
        public bool ControlPlay(CDeviceData device, int nWinId, int nControl)
        {
            return Send(device, new PlayControl(nWinId, nControl), "播放控制");
        }

        //点播列表中的一项
        public bool DemandPlay(CDeviceData device, int nWinId, int nIndex)
        {
            return Send(device, new DemandPlay(nWinId, nIndex), "点播");
        }

        //设置窗口音量
        public bool SetWindowPlayVol(CDeviceData device, int nWinId, int nVol)
        {
            return Send(device, new SetWindowVolume(nWinId, nVol), "设置窗口音量");
        }

        //设置播放模式
        public bool ChangePlayMode(CDeviceData device, int nWinId, int nMode)
        {
            return Send(device, new SetPlayMode(nWinId, nMode), "设置播放模式");
        }

        //清空播放列表
        public bool ClearPlayList(CDeviceData device, int nWinId)
        {
            return Send(device, new ClearPlayList(nWinId), "清空播放列表");
        }

        //向播放列表添加媒体，listTimes为每个媒体的播放次数
        public bool SetVideoToPlayList(CDeviceData device, int nWinId, List<int> listTimes, List<string> listPath)
        {
            return Send(device, new AddToPlayList(nWinId, listTimes, listPath), "添加到播放列表");
        }

        //从播放列表删除，bDeleteFile为真时连同文件一起删除
        public bool DeleteVideoFromPlayList(CDeviceData device, int nWinId, bool bDeleteFile, List<int> listIndex)
        {
            return Send(device, new DeleteFromPlayList(nWinId, bDeleteFile, listIndex), "从播放列表删除");
        }

        //勾选或取消播放列表中的一项
        public bool SetPlayToListCheck(CDeviceData device, int nWinId, int nIndex, int nCheck)
        {
            return Send(device, new SetPlayListCheck(nWinId, nIndex, nCheck), "勾选播放项");
        }

        //添加或修改定时方案
        public bool SetTimingScheme(CDeviceData device, CTimingScheme scheme)
        {
            return Send(device, new SetTimingScheme(scheme), "设置定时方案");
        }

        //删除定时方案，方案号从1开始
        public bool DeleteTimingSchemePlayList(CDeviceData device, int nWinId, List<string> listProId)
        {
            return Send(device, new DeleteTimingScheme(nWinId, listProId), "删除定时方案");
        }

        //删除设备中的媒体文件
        public bool DeleteFileFromDevice(CDeviceData device, List<string> listPath)
        {
            return Send(device, new DeleteMediaFile(listPath), "删除媒体文件");
        }

        //中断上传并删除设备上未传完的文件
        public bool InterruptAndDeleteFile(CDeviceData device, int nFilterIndex, string strFileName)
        {
            // Only the bare file name is sent, the same name SendFileToDevice puts in its header,
            // so both refer to the same upload. nFilterIndex takes the place the header gives to
            // the file type.
            return Send(device, new InterruptFile(nFilterIndex, Path.GetFileName(strFileName)), "中断上传");
        }

        /// <summary>
        /// Uploads the file from its break point to the device's file port: one header line, then
        /// the rest of the file in pages of Flag.FilePageLen bytes. bw gets one progress step for
        /// the header and one per page. False when the file can't be read or the send fails.
        /// </summary>
        public bool SendFileToDevice(CDeviceData device, string strFileName, int nFilterIndex, long lBreakPoint, BackgroundWorker bw)
        {
            try
            {
                // The packets are all built before any connection is made, so the file is closed
                // before sending. Memory use grows with the part of the file still to send.
                List<byte[]> listPacket = new List<byte[]>();
                using (FileStream fs = File.OpenRead(strFileName))
                {
                    // size is the whole file's length, not the part left to send. For example, a
                    // 10000-byte file resumed at 4096 gives size 10000 and offset 4096, and 5904
                    // bytes follow the header.
                    SendFileHead head = new SendFileHead(Path.GetFileName(strFileName), nFilterIndex, fs.Length, lBreakPoint);
                    // The newline ends the header so the receiver can split it from the raw file
                    // bytes that follow.
                    listPacket.Add(CDataChange.GetBytes(JsonConvert.SerializeObject(head) + "\n"));
                    // FileStream allows a seek past the end. In that case the first Read returns
                    // 0, and only the header is sent.
                    fs.Seek(lBreakPoint, SeekOrigin.Begin);
                    byte[] page = new byte[(int)Flag.FilePageLen];
                    int nRead;
                    // Read may return fewer bytes than asked for. With a page length of 4096 and
                    // 5904 bytes left, the loop would usually give packets of 4096 and 1808 bytes.
                    while ((nRead = fs.Read(page, 0, page.Length)) > 0)
                    {
                        // A new array is needed for each page because the next Read reuses the
                        // buffer. Adding page itself would leave every entry pointing to the same
                        // bytes.
                        byte[] packet = new byte[nRead];
                        Array.Copy(page, packet, nRead);
                        listPacket.Add(packet);
                    }
                }
                ClientAsynchronous client = new ClientAsynchronous();
                // Uploads go to Flag.TcpPortNumber, while every other command uses the fixed port
                // 5762 in Send.
                bool bret = client.Send(device.m_strIp, Flag.TcpPortNumber, listPacket, bw);
                CLogHelper.WriteLog(typeof(CVideoMethod), "上传文件:" + strFileName + ":" + bret.ToString(), CLogHelper.LogType.LOG);
                return bret;
            }
            catch (Exception ex)
            {
                // Any failure in opening, seeking, reading or sending, such as a missing file, is
                // logged and reported as false.
                CLogHelper.WriteLog(typeof(CVideoMethod), ex, CLogHelper.LogType.ERROR);
                return false;
            }
        }

        private bool Send(CDeviceData device, object request, string strLog)
        {
            // The request's public fields become the JSON keys cmd_code, opr_code and content. No
            // line end is added here, unlike the upload header. The message simply ends where
            // TCPSend closes the connection.
            string sendStr = JsonConvert.SerializeObject(request);
            Byte[] sendData = System.Text.Encoding.UTF8.GetBytes(sendStr);

            TCPSend send = new TCPSend();
            // True means the data was written within TCPSend's connect timeout. It says nothing
            // about whether the device accepted the command.
            bool bret = send.SendData(device.m_strIp, 5762, sendData);
            CLogHelper.WriteLog(typeof(CVideoMethod), strLog + ":" + bret.ToString(), CLogHelper.LogType.LOG);

            return bret;
        }
    }
}
