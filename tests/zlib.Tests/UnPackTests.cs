/*
 * Bytes go in with AddData, and each Unpack call returns one Pack or null. Whatever is left stays
 * in the static buffer for later calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace zlib.Tests
{
    /// <summary>
    /// UnPack keeps one static buffer; each test leaves it empty.
    /// </summary>
    public class UnPackTests
    {
        /// <summary>Command 0, data 01 02 03; CRC-16/MODBUS of AA 00 05 00 01 02 03 is 0xABCD.</summary>
        static readonly byte[] Frame = { 0xAA, 0x00, 0x05, 0x00, 0x01, 0x02, 0x03, 0xCD, 0xAB };

        /// <summary>
        /// This is the same frame with the CRC's last byte changed.
        /// </summary>
        static byte[] BadCrc => Frame.Take(7).Concat(new byte[] { 0xCD, 0xAC }).ToArray();

        [Fact]
        public void WholeFramesComeOutAfterNoiseAndSplits()
        {
            // Two noise bytes, a whole frame, then the first four bytes of another: the whole
            // frame comes out and the partial one stays buffered.
            UnPack.AddData(new List<byte> { 0x01, 0x55 }.Concat(Frame).Concat(Frame.Take(4)).ToList());
            var first = (Pack)UnPack.Unpack();
            Assert.Equal(CMD.CMD_ACK_ERROR, first.Cmd);
            Assert.Equal(5, first.Len);
            Assert.Equal(new byte[] { 1, 2, 3 }, first.Data);
            Assert.Equal(0xABCD, first.Crc);
            Assert.Null(UnPack.Unpack());

            UnPack.AddData(Frame.Skip(4).ToList());
            Assert.Equal(new byte[] { 1, 2, 3 }, ((Pack)UnPack.Unpack()).Data);
            Assert.Null(UnPack.Unpack());
        }

        [Fact]
        public void BadCrcIsDroppedUnlessCrcCheckIsOff()
        {
            UnPack.AddData(BadCrc.Concat(Frame).ToList());
            // A failed CRC gives null and the frame is dropped; the good frame behind it needs
            // another call.
            Assert.Null(UnPack.Unpack());
            Assert.Equal(0xABCD, ((Pack)UnPack.Unpack()).Crc);

            UnPack.IsCheckCRC = false;
            try
            {
                UnPack.AddData(BadCrc.ToList());
                Assert.Equal(new byte[] { 1, 2, 3 }, ((Pack)UnPack.Unpack()).Data);
            }
            finally
            {
                // The flag is static, so it is restored for the other tests.
                UnPack.IsCheckCRC = true;
            }
        }

        [Fact]
        public void AutoClearDropsAStalePartialFrame()
        {
            UnPack.StartAutoClear();
            UnPack.AddData(Frame.Take(5).ToList());
            // The wait lets auto clear throw away the five stale bytes, so the tail added
            // afterwards does not form a frame.
            Thread.Sleep(800);
            UnPack.AddData(Frame.Skip(5).ToList());
            Assert.Null(UnPack.Unpack());
            UnPack.AddData(Frame.ToList());
            Assert.NotNull(UnPack.Unpack());
        }
    }
}
