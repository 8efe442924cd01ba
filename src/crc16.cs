using System.Collections.Generic;

namespace zlib
{
    /// <summary>
    /// CRC-16/MODBUS：多项式 0xA001（反转），初值 0xFFFF，无结果异或
    /// </summary>
    public static class crc16
    {
        public static ushort Crc16(List<byte> data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
