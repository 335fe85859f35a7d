using System;

namespace SP.Utilities
{
    /// <summary>
    /// The byte and byte[] SumCheck overloads and the parameterless one all add into the shared
    /// _sum, which is never reset. Use a fresh instance for each packet.
    /// </summary>
    public class SumCheckout
    {
        private int _sum = 0;

        public byte SumCheck(ushort[] Data)
        {
            // The ushort sum wraps at 65536 and the low byte is returned. For example, {0x01FF,
            // 0x0002} gives 0x0201, which returns 0x01.
            ushort sum = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                sum += Data[i];
            }
            // bt[0] is the low byte because BitConverter is little-endian on Windows .NET
            // Framework.
            byte[] bt = BitConverter.GetBytes(sum);
            return bt[0];
        }

        public byte SumCheckData(byte[] Data)
        {
            // The byte sum wraps modulo 256. For example, {200, 100} gives 44. Widening to Int16
            // does not change the value.
            byte sum = 0;
            for (int i = 0; i < Data.Length; i++)
            {
                sum += Data[i];
            }
            byte[] bt = BitConverter.GetBytes((Int16)sum);
            return bt[0];
        }


        #region [发送时)累加单个字节，返回低字节数据]
        /// <summary>
        /// Function Name SumCheck
        /// Param
        ///		byte data
        /// Return
        ///		byte 低字节数据
        /// 说明：发送时),累加单个字节，返回低字节数据
        /// </summary>
        /// <param name="sumData"></param>
        /// <returns></returns>
        public byte SumCheck(byte sumData)
        {
            // The low byte of the int total equals the sum modulo 256, even after the int wraps.
            _sum += sumData;
            byte[] returnValue = BitConverter.GetBytes(_sum);
            return returnValue[0];
        }
        #endregion
        #region [发送时)累加数组,返回低字节数据]
        /// <summary>
        /// Function Name SumCheck
        /// Param
        ///		byte[] data
        /// Return
        ///		byte 
        /// 说明：发送时),累加一个字节数组,返回低字节数据
        /// </summary>
        /// <param name="sumData"></param>
        /// <returns></returns>
        public byte SumCheck(byte[] sumData)
        {
            foreach (byte each in sumData)
            {
                _sum += each;
            }
            byte[] returnValue = BitConverter.GetBytes(_sum);
            return returnValue[0];
        }
        #endregion
        #region [发送时)累加数据,返回低字节数据]
        /// <summary>
        /// Function Name SumCheck
        /// Return
        ///		byte 
        /// 说明：发送时),无累加数,返回低字节数据
        ///	注:常用这个地方,Sum的数据用SumCheck(byte data)给Sum赋值
        /// </summary>
        /// <returns></returns>
        public byte SumCheck()
        {
            byte[] returnValue = BitConverter.GetBytes(_sum);
            return returnValue[0];
        }
        #endregion

        #region [发送时,数据位模式取反后按位倒序]
        /// <summary>
        /// Function Name NegationAndRotate
        /// Param
        ///		byte data
        /// Return
        ///		byte
        /// 说明：
        ///		发送时,     数据位模式取反后按位倒序；
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte NegationAndRotate(byte data)
        {
            //取反
            byte DataFanxiang = Convert.ToByte(data ^ 0xff);
            //字节与二进制可以相互转换
            //存储数据信息
            byte[] result = new byte[8];
            // Collects the inverted bits least significant first and then places bit 0 at bit 7.
            // For example, 0x01 inverts to 0xFE and returns 0x7F, and 0xF0 returns 0xF0.
            for (int i = 0; i < 8; i++)
            {
                result[i] = Convert.ToByte(DataFanxiang % 2);
                DataFanxiang /= 2;
            }
            //按位倒序
            byte value = 0;
            for (int i = 0; i < 8; i++)
            {
                value += Convert.ToByte(result[i] << (7 - i));
            }
            return value;
        }
        #endregion
    }
}
