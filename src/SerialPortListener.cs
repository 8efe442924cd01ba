/*
 * Receives bytes from a serial port and hands them in batches to a callback on a background worker
 * thread. The port's DataReceived handler reads whatever is available and appends it to a shared
 * byte list under syncRoot. The worker started by Init polls that list, moves its contents into
 * its own list and passes that list to receivedDataEvent. Init must be called so the handlers are
 * attached and the worker runs, and receivedDataEvent must be set before data arrives.
 * OpenSerialPort configures and opens the port, and the send methods write only while it is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace zlib
{
    public class SerialPortListener
    {
        /// <summary>
        /// Guards _datalist, which is shared by the port's event thread, the worker loop and
        /// callers of IsOk and ClearAlldata.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// While false, the worker loop skips delivery, so received bytes pile up in _datalist.
        /// </summary>
        private bool _isOk = true; //锁定

        //对象建立
        private BackgroundWorker _BgAnalyze = new BackgroundWorker();
        private SerialPort _serialPort = new SerialPort();
        private List<byte> _datalist = new List<byte>(); //存放接收的数据的集合

        /// <summary>
        /// Stays -1 until OpenSerialPort stores the requested rate.
        /// </summary>
        private int _spBaudRate =- 1; //端口的波特率 -1表示没有定义
        private int _spDataBits = 8; //端口的数据位
        private Parity _spParity = Parity.None; //端口的奇偶检验
        private StopBits _spStopBits = StopBits.One; //端口的停止位

        private string _spPortName; //端口名变量
        public string PortName { get { return _spPortName; } }

        /// <summary>
        /// 线程锁定
        /// </summary>
        public bool IsOk
        {
            get { return _isOk; }
            // Setting either value discards the pending bytes, so data queued before a pause or
            // resume is never delivered.
            set
            {
                _isOk = value;
                lock (syncRoot)
                {
                    _datalist.Clear();
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SerialPortListener()
        {
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        public void Init()
        {
            _serialPort.DataReceived += serialPort_DataReceived;
            _BgAnalyze.DoWork += BgAnalyze_DoWork;
            _BgAnalyze.RunWorkerAsync();
        }

        /// <summary>
        /// 串口数据发送处理过程
        /// </summary>
        /// <param name="bytes">发送数据包字节数组</param>
        /// <param name="offset">数组可操作性范围位置</param>
        /// <param name="count">要发送的字节个数</param>
        private void serialPort_SendData(byte[] bytes,int offset,int count)
        {
            _serialPort.Write(bytes, offset, count);
        }
        
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="bytes">发送数据数组</param>
        public bool SendData(byte[] bytes)
        {
            if (!_serialPort.IsOpen)
            {
                return false;
            }
            // Returns true once Write returns; any exception from Write reaches the caller.
            serialPort_SendData(bytes,0,bytes.Count());

            return true;
        }
        public void SendData(string s)
        {
            if (!_serialPort.IsOpen)
            {
                return;
            }
            if (s == "")
                return;
            // Encoding.ASCII turns characters outside the ASCII range into '?' bytes.
            serialPort_SendData(Encoding.ASCII.GetBytes(s), 0, s.Length);
        }

        /// <summary>
        /// 串口数据接收异步处理过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reading and queuing happen under one lock, so chunks of events that overlap keep
            // the order in which they were read.
            lock (syncRoot)
            {
                //处理接收的原始数据
                int n = _serialPort.BytesToRead;
                int iReadCount = 0;
                byte[] buf = new byte[n];  //声明一个临时数组存储当前来的串口数据
                // Read may return fewer than n bytes; only those are queued.
                iReadCount=_serialPort.Read(buf, 0, n);  //读取缓冲数据

                // Nothing is queued when the read returned no bytes.
                if (iReadCount <= 0)
                {
                    return;
                }
                // Trims the buffer so no unfilled bytes are queued; for example n = 10 and
                // iReadCount = 6 leaves 6 bytes.
                Array.Resize(ref buf, iReadCount);

                //转移收到的数据
                bgWorker_DoWork(this, new DoWorkEventArgs(buf));
            }
        }
        /// <summary>
        /// 转移数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Called directly, not by a BackgroundWorker; the nested lock is taken again by the
            // same thread, which Monitor allows.
            byte[] buf = (byte[])e.Argument;
            lock (syncRoot)
            {
                _datalist.AddRange(buf);
            }
        }
        //通知处理数据
        public System.Action<List<byte>> receivedDataEvent;
        //解析数据
        private void BgAnalyze_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reused for every batch to avoid a new list each time.
            List<byte> buf = new List<byte>();
            int iLength = 0;
            while (true)
            {
                lock (syncRoot)
                {
                    iLength = _datalist.Count;
                }
                // The count is only a hint; bytes that arrive before the copy below are included
                // in the same batch.
                if (!IsOk)
                {
                    continue;
                }
                if (iLength < 1)
                {
                    // Sleeps 1 ms when nothing is queued instead of spinning.
                    Thread.Sleep(1);
                    continue;
                }
                lock (syncRoot)
                {
                    // Copying and clearing inside one lock means no bytes that arrive between the
                    // two steps are lost.
                    buf.AddRange(_datalist);
                    _datalist.Clear();
                }
                // Runs on the worker thread, not the UI thread, and the list is cleared right
                // after, so a handler must copy any bytes it keeps.
                receivedDataEvent(buf);
                buf.Clear();
            }
        }

        
        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="baudRate">波特率</param>
        public bool OpenSerialPort(string portName, int baudRate)
        {
            _spPortName = portName;
            _spBaudRate = baudRate;

            // The values are stored before they are checked, so PortName shows even a rejected
            // name.
            if(string.IsNullOrEmpty(_spPortName) || _spBaudRate <=0)
            {
                return false;
            }
            try
            {
                //如果端口开启，则先关闭端口
                if (_serialPort.IsOpen)
                {
                    // SerialPort does not allow PortName to change while the port is open, so it
                    // is closed first.
                    _serialPort.Close();
                }

                //设置串口属性
                _serialPort.PortName = _spPortName;
                _serialPort.BaudRate = _spBaudRate;
                _serialPort.Parity = _spParity;
                _serialPort.DataBits = _spDataBits;
                _serialPort.StopBits = _spStopBits;
                // A 4,096,000-byte driver buffer leaves room for data that arrives faster than the
                // handler drains it.
                _serialPort.ReadBufferSize = 4096000;
                //设置终端的连接属性
                _serialPort.Open();
                return true;
            }
            catch (Exception)
            {
                // Any failure, such as a missing or busy port, is reported only as false.
                return false;
            }
        }

    /// <summary>
    /// 关闭串口
    /// </summary>
    public bool CloseSerialPort()
        {
            //关闭串口
            try
            {
                // The handlers and worker stay in place, so reopening resumes delivery without
                // calling Init again.
                _serialPort.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }   
        }
        /// <summary>
        /// Drops queued bytes without changing IsOk.
        /// </summary>
        public void ClearAlldata()
        {
            lock (syncRoot)
            {
                _datalist.Clear();
            }
        }
    }
}
