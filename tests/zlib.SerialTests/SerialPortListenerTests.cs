using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace zlib.SerialTests
{
    /// <summary>
    /// A socat pseudo-terminal pair stands for the cable: the listener opens one end, the test
    /// the other.
    /// </summary>
    public class SerialPortListenerTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        readonly Process _socat;

        public SerialPortListenerTests()
        {
            Directory.CreateDirectory(_dir);
            _socat = Process.Start("socat", $"pty,raw,echo=0,link={_dir}/a pty,raw,echo=0,link={_dir}/b");
            var until = DateTime.Now.AddSeconds(5);
            while (!(File.Exists($"{_dir}/a") && File.Exists($"{_dir}/b")) && DateTime.Now < until)
                Thread.Sleep(20);
        }

        public void Dispose()
        {
            _socat.Kill();
            _socat.WaitForExit();
            Directory.Delete(_dir, true);
        }

        static byte[] ReadFrom(SerialPort port, int count)
        {
            var buf = new byte[count];
            for (int n = 0; n < count;)
                n += port.Read(buf, n, count - n);
            return buf;
        }

        [Fact]
        public void FramesArriveThroughTheListenerAndSentBytesReachThePeer()
        {
            var listener = new SerialPortListener();
            Assert.True(listener.OpenSerialPort($"{_dir}/a", 115200));
            var received = new List<byte>();
            var gotFrame = new ManualResetEventSlim();
            listener.receivedDataEvent = bytes =>
            {
                lock (received) received.AddRange(bytes);
                UnPack.AddData(bytes.ToList());
                if (UnPack.Unpack() is Pack pack && pack.Data.SequenceEqual(new byte[] { 1, 2, 3 }))
                    gotFrame.Set();
            };
            // xunit's context waits for every operation started under it, and the listener's
            // worker runs for the life of the program, so it starts outside that context.
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            listener.Init();
            SynchronizationContext.SetSynchronizationContext(context);

            using (var peer = new SerialPort($"{_dir}/b", 115200) { ReadTimeout = 5000 })
            {
                peer.Open();
                var frame = new byte[] { 0xAA, 0x00, 0x05, 0x00, 0x01, 0x02, 0x03, 0xCD, 0xAB };
                peer.Write(frame, 0, frame.Length);
                Assert.True(gotFrame.Wait(5000));
                lock (received) Assert.Equal(frame, received);

                Assert.True(listener.SendData(new byte[] { 0x10, 0x20, 0x30 }));
                Assert.Equal(new byte[] { 0x10, 0x20, 0x30 }, ReadFrom(peer, 3));
                listener.SendData("AT+RST");
                Assert.Equal("AT+RST", Encoding.ASCII.GetString(ReadFrom(peer, 6)));
            }
            Assert.True(listener.CloseSerialPort());
            Assert.False(listener.SendData(new byte[] { 1 }));
        }

        [Fact]
        public void ABurstOfChunksArrivesWholeAndInOrder()
        {
            var listener = new SerialPortListener();
            Assert.True(listener.OpenSerialPort($"{_dir}/a", 115200));
            var sent = Enumerable.Range(0, 20000).Select(i => (byte)(i % 251 + 1)).ToArray();
            var received = new List<byte>();
            listener.receivedDataEvent = bytes => { lock (received) received.AddRange(bytes); };
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            listener.Init();
            SynchronizationContext.SetSynchronizationContext(context);

            using (var peer = new SerialPort($"{_dir}/b", 115200))
            {
                peer.Open();
                for (int i = 0; i < sent.Length; i += 20)
                    peer.Write(sent, i, 20);
                var until = DateTime.Now.AddSeconds(10);
                while (DateTime.Now < until && received.Count < sent.Length)
                    Thread.Sleep(20);
            }
            listener.CloseSerialPort();
            lock (received) Assert.Equal(sent, received);
        }

        [Fact]
        public void OpeningNoPortFails()
        {
            var listener = new SerialPortListener();
            Assert.False(listener.OpenSerialPort("", 9600));
            Assert.False(listener.OpenSerialPort($"{_dir}/none", 9600));
        }
    }
}
