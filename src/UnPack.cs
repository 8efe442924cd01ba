using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;

namespace zlib
{
    /// <summary>
    /// 解包类
    /// </summary>
    public static class UnPack
    {
        /// <summary>
        /// 所有包
        /// </summary>
        static List<byte> _packAll = new List<byte>();
        /// <summary>
        /// Checks every 500 ms; the buffer is dropped once 200 ms pass with no new data, so a
        /// stalled partial packet cannot block later ones.
        /// </summary>
        static Timer _clearTimer = new Timer(500);
        static DateTime _lastDateTime = DateTime.Now;

        /// <summary>
        /// 是否校验CRC
        /// </summary>
        public static bool IsCheckCRC { get; set; } = true;

        /// <summary>
        /// 开始自动清0
        /// </summary>
        public static void StartAutoClear()
        {
            // Each call adds another handler to the same timer, so this should be called once.
            _clearTimer.Elapsed += _clearTimer_Elapsed;
            _clearTimer.Enabled = true;
        }

        // The timer runs on a pool thread; it, AddData and Unpack each hold the class's lock
        // while they touch _packAll.
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void _clearTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if ((DateTime.Now - _lastDateTime).TotalMilliseconds > 200)
                _packAll.Clear();
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="lbData"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void AddData(List<byte> lbData)
        {
            _lastDateTime = DateTime.Now;
            _packAll.AddRange(lbData);
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <returns>Pack类,失败返回null</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static object Unpack(bool isCheckCrc = true)
        {
            // Discards bytes until the 0xAA header is at index 0, resynchronising after noise.
            while (_packAll.Count > 0)
            {
                if (_packAll[0] != 0xAA)
                    _packAll.RemoveAt(0);
                else
                    break;
            }

            // Six bytes is the smallest frame: header, command, two length bytes and two CRC
            // bytes.
            if (_packAll.Count < 6)
                return null;

            Pack pack = new Pack();
            pack.Cmd = (CMD)_packAll[1];
            // Little-endian length; it counts the command byte, the length bytes and the data but
            // not the header and CRC, so a whole frame is Len + 4 bytes.
            pack.Len = (ushort)(_packAll[2] + (_packAll[3] << 8));

            // The frame is still incomplete; it stays buffered for the next call.
            if (_packAll.Count < (pack.Len + 4))
                return null;

            if (isCheckCrc && IsCheckCRC)
            {
                // The CRC follows the data and is computed over header, command, length and data,
                // i.e. the first Len + 2 bytes.
                pack.Crc = (ushort)(_packAll[pack.Len + 2] + (_packAll[pack.Len + 3] << 8));
                ushort crc = crc16.Crc16(_packAll.GetRange(0, pack.Len + 2));
                if (pack.Crc != crc)
                {
                    // A frame with a bad CRC is dropped whole, not re-scanned byte by byte.
                    _packAll.RemoveRange(0, pack.Len + 4);
                    return null;
                }
            }
            else
            {
                pack.Crc = 0;
            }


            // Data starts at index 4 and is Len - 2 bytes long, e.g. Len 5 gives three data bytes
            // at indexes 4–6.
            if (pack.Len > 2)
                pack.Data = _packAll.GetRange(4, pack.Len - 2);
            else
                pack.Data = new List<byte>();

            _packAll.RemoveRange(0, pack.Len + 4);

            return pack;
        }
    }

    /// <summary>
    /// 包类
    /// </summary>
    public class Pack
    {
        /// <summary>
        /// 包头
        /// </summary>
        public byte Head { get; } = 0xAA;
        /// <summary>
        /// 命令
        /// </summary>
        public CMD Cmd { get; set; } = CMD.CMD_ACK_ERROR;
        /// <summary>
        /// 长度
        /// </summary>
        public UInt16 Len { get; set; } = 0;
        /// <summary>
        /// 数据
        /// </summary>
        public List<byte> Data { get; set; }
        /// <summary>
        /// CRC 16
        /// </summary>
        public UInt16 Crc { get; set; }
    }

    /// <summary>
    /// 包类拓展
    /// </summary>
    public class PackEx
    {
        /// <summary>
        /// 包头
        /// </summary>
        public byte Head { get; } = 0xAA;
        /// <summary>
        /// 命令
        /// </summary>
        public CMD Cmd { get; set; } = CMD.CMD_ACK_ERROR;
        /// <summary>
        /// 拓展数据
        /// </summary>
        public byte ExFlag { get; set; } = 0xFF;
        /// <summary>
        /// 长度
        /// </summary>
        public UInt16 Len { get; set; } = 0;
        /// <summary>
        /// 数据
        /// </summary>
        public List<byte> Data { get; set; }
        /// <summary>
        /// CRC 16
        /// </summary>
        public UInt16 Crc { get; set; }
    }
}
