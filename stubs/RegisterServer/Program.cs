// Stand-in for the vendor's licence server, which cannot be had here. It listens on
// 127.0.0.1:6666, takes what Form_Register sends (the licence XML as hex text), turns it back
// into the licence XML and answers with that licence unchanged: it always refuses, never
// extending a trial or registering anyone. Start: mono stubs/RegisterServer/bin/Debug/net48/RegisterServer.exe
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace RegisterServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, 6666);
            listener.Start();
            Console.WriteLine("RegisterServer (stand-in, always refuses) listening on 127.0.0.1:6666");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                var hex = new StringBuilder();
                var buf = new byte[4096];
                int n;
                try
                {
                    while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        hex.Append(Encoding.ASCII.GetString(buf, 0, n));
                        var licence = FromHex(hex.ToString());
                        if (licence == null) continue;
                        // Refused: the licence goes back as it came.
                        stream.Write(licence, 0, licence.Length);
                        hex.Clear();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>The bytes of the hex text once they make a whole XML document, else null.</summary>
        private static byte[] FromHex(string hex)
        {
            try
            {
                var bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
                XDocument.Parse(Encoding.UTF8.GetString(bytes));
                return hex.Length % 2 == 0 ? bytes : null;
            }
            catch
            {
                return null;
            }
        }
    }
}
