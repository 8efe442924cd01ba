using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace zlib
{
    /// <summary>
    /// TCP 客户端：连接后在后台线程接收数据
    /// </summary>
    public class TcpHelper
    {
        private TcpClient _client;

        /// <summary>
        /// 接收到数据
        /// </summary>
        public event Action<List<byte>> TCP_RecivedEvent;

        /// <summary>
        /// 连接服务器，成功时返回含 "connected" 的文本，失败时返回原因
        /// </summary>
        public string Connect(string ip, int port)
        {
            DisConnected();
            var client = new TcpClient();
            try
            {
                client.Connect(ip, port);
            }
            catch (Exception ex)
            {
                client.Close();
                var reason = ex is SocketException se ? se.SocketErrorCode.ToString() : ex.GetType().Name;
                return $"{ip}:{port} 连接失败：{reason}";
            }
            _client = client;
            new Thread(() => Receive(client)) { IsBackground = true }.Start();
            return $"{ip}:{port} connected";
        }

        private void Receive(TcpClient client)
        {
            var buf = new byte[65536];
            try
            {
                var stream = client.GetStream();
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    TCP_RecivedEvent?.Invoke(buf.Take(n).ToList());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 发送文本
        /// </summary>
        public bool SendData(string s)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(s);
                _client.GetStream().Write(bytes, 0, bytes.Length);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void DisConnected()
        {
            _client?.Close();
            _client = null;
        }
    }
}
