/*
 * Holds the constants of the device protocol: header and command bytes, the file packet length,
 * the UDP, TCP and listening ports, and a multicast group. Several names share the same byte
 * value. The meaning of a received byte therefore depends on the message it appears in.
 */
using System;

namespace SP.Utilities
{
    public static class Flag
    {
        #region 数据包标志

        //功能：包含了数据协议中，不同功能包头的标志，以及版本、
        //TCP、UDP端口号、播放控制、DIS播控标志
        public const Double FilePageLen = 1024 * 100;//文件分包的包长(单位:字节)
        public const byte MainFlag = 0x55;
        public const byte MainFlag1 = 0xAC;
        public const byte MainFlag2 = 0xBC;
        public const byte MainFlag3 = 0xCC;
        //0XBC:作为主标志位已不存在，下面的计算设备单片机的主标志(连时钟等)了

        #region 新的旧的互联网通信协议

        //新的通信协议

        public const byte FlagEdid = 0xC1;
        public const byte FlagLogo = 0xC2;
        public const byte FLagParameter = 0xCE;
        public const byte FLagParameter1 = 0xCF; //声卡名称改变
        public const byte FLagDIS = 0xCA;

        //计算机设备单片机通信协议
        public const byte FlagScreenParameterLow = 0xA1;//低
        /// <summary>
        /// This has the same value as FlagDistributorAddress and FlagSecond, so a switch on a byte
        /// cannot list more than one of them as a case.
        /// </summary>
        public const byte FlagScreenParameterHigh = 0xA2;//高
        public const byte FlagScanAddress = 0xA3;//扫描板地址
        public const byte FlagTDisMode = 0xAF;
        public const byte FlagDistributorAddress = 0xA2; //分配板扫描类型及地址
        public const byte FlagLampPanelLayout = 0xC5;//墙图灯板响应灯组排列方式
        public const byte FlagScanAddressB1 = 0xB1;//获取扫描板满屏地址
        public const byte FlagLookupTable = 0xCB;
        public const byte FlagOnlingUpdata = 0xCC;
        public const byte FlagColorCompensate = 0xB7;
        /// <summary>
        /// Same value as FLagDIS. Likewise, FlagAddress matches FLagParameter and FlagOnlingUpdata
        /// matches MainFlag3.
        /// </summary>
        public const byte FlagScreenParameter = 0xCA;//屏参
        public const byte FlagAddress = 0xCE;//行场地址
        //以下分别是单片机协议发送标志方位
        public const byte FlagSecond = 0xA2;//第二位进入
        public const byte FlagThird = 0xA3;//第三位进入
        public const byte FlagFourth = 0xA4;//第四位进入
        public const byte FlagResultTrue = 0xDC;//发送正确和错误

        #endregion

        #endregion

        #region 网络端口

        public const Int32 UdpPortNumber = 5760;
        public const Int32 TcpPortNumber = 5761;
        public const Int32 ListenPortNumber = 5763;         //本机接收设备回复的端口
        public const string BroadCastIP = "239.9.9.1";         //局域网中多播UDP组播地址
        public const byte FlagPassword = 0x03;// 设锁密码
        public const byte FlagTimeStart = 0x05;//设置起始时间
        public const byte FlagTimeEnd = 0x04;//设置结束时间
        public const byte FlagBoardNum = 0x06;//读取屏的信息
        #endregion
    }
}
