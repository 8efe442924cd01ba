/*
 * Runs the registration dialog: it loads the local license, shows the machine code and remaining
 * trial days, and offers either an offline license file or online registration over TCP. On load,
 * a background thread retries the server connection every 30 seconds until it succeeds or the form
 * closes. Replies arrive through TCP_RecivedEvent, are deserialized as LicenseData and saved with
 * LicenseHelper.UpdateLicense. The register button sends the edited license and also saves it
 * locally. Status text goes through AddLog, which marshals to the UI thread because the connection
 * code runs on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace zlib.Forms
{
    public partial class Form_Register : Form_Base
    {
        /// <summary>
        /// Loaded in Form_Register_Load; btn_reg_Click edits and sends it, so the load must run
        /// before registering.
        /// </summary>
        LicenseData _lic;
        TcpHelper _tcpReg = new TcpHelper();
        /// <summary>
        /// Set on closing to stop the reconnect loop. It is checked only at the top of each pass,
        /// so the thread may sleep up to 30 s more before it exits.
        /// </summary>
        bool _isAbort = false;
        public Form_Register()
        {
            InitializeComponent();
            this.IsShowLogo = false;//控制logo显示
            // Raises CheckedChanged, which enables the online fields and disables the file button
            // as the starting mode.
            this.rb_online.Checked = true;
        }

        private void AddLog(string log)
        {
            // BeginInvoke queues the label update without blocking the caller, so background
            // threads can report status.
            ThreadInvoke.UIThreadBeginInvoke(this, () =>
            {
                this.label_status.Text = log;
            });
        }

        private void Form_Register_Load(object sender, EventArgs e)
        {
            this.label_file.Text = "";
            _lic = LicenseHelper.GetLicenseData();
            this.tb_regcode.Text = $"{_lic.CpuID}#{_lic.DiskID}";
            if (_lic.UserName != "") this.tb_username.Text = _lic.UserName;
            // Remaining days are the trial length minus whole days since first use; for example,
            // TryOutTime 30 with first use 12 days ago gives 18. A result above 1000000 is shown
            // as registered.
            int licDayNum = _lic.TryOutTime - (DateTime.Now - _lic.FirstUseTime).Days;
            if (licDayNum <= 0) AddLog("软件试用到期，请登记注册！");
            else if (licDayNum > 1000000) this.label_status.Text = "已注册！";
            else AddLog($"软件剩余使用时间 {licDayNum} 天！");

            _tcpReg.TCP_RecivedEvent += TcpHelper_TCP_RecivedEvent;
            // A background thread keeps the retry loop off the UI and does not keep the process
            // alive after the form closes.
            Thread tryConnectServer = new Thread(TryConnectServer) { IsBackground = true };
            tryConnectServer.Start();
        }

        private void TryConnectServer()
        {
            while (!_isAbort)
            {
                // The server host comes from the ZLIB_REGISTER_SERVER environment variable, with a
                // built-in fallback; success is detected by the returned text containing
                // "connected".
                string reconnect = _tcpReg.Connect(Environment.GetEnvironmentVariable("ZLIB_REGISTER_SERVER") ?? "203.0.113.10", 6666);
                if (reconnect.Contains("connected"))
                {
                    AddLog("网络连接成功！");
                    break;
                }
                else AddLog("网络连接失败！");
                Thread.Sleep(30000);
            }
        }

        private void TcpHelper_TCP_RecivedEvent(List<byte> lbdata)
        {
            // A null result means the bytes did not deserialize as LicenseData, and the message is
            // ignored.
            LicenseData licData = CommonClass.DeXmlSerializer<LicenseData>(lbdata);
            if (licData != null)
            {
                AddLog("接收到注册信息！");
                Delay.Delayms(500);
                int licDayNum = licData.TryOutTime - (DateTime.Now - licData.FirstUseTime).Days;
                if (licDayNum <= 0) AddLog("软件试用到期，已发送注册信息，请联系license@vendor.example！");
                else if (licDayNum > 1000000) this.label_status.Text = "已注册！";
                else AddLog($"软件剩余使用时间 {licDayNum} 天！");
                // Persists the server's license so later loads see the new trial or registered
                // state.
                LicenseHelper.UpdateLicense(licData);
            }
        }

        private void rb_online_CheckedChanged(object sender, EventArgs e)
        {
            // Offline mode only needs the file picker, and online mode only needs the name and
            // code fields.
            if (this.rb_offline.Checked)
            {
                this.groupBox_msg.Enabled = false;
                this.btn_file.Enabled = true;
            }
            else if (this.rb_online.Checked)
            {
                this.btn_file.Enabled = false;
                this.groupBox_msg.Enabled = true;
            }
        }

        private void btn_file_Click(object sender, EventArgs e)
        {
            try
            {
                FileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Filter = "license|*.zlic";

                // UpdateLicense returning false and any thrown exception both clear the shown path
                // and report a bad file.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string filefullname = ofd.FileName;
                    this.label_file.Text = filefullname;
                    if (LicenseHelper.UpdateLicense(filefullname))
                    {
                        AddLog("license更新成功！");
                    }
                    else 
                    {
                        AddLog("license文件错误！");
                        this.label_file.Text = "";
                    }
                }
            }
            catch
            {
                AddLog("license文件错误！");
                this.label_file.Text = "";
            }
        }

        private void btn_reg_Click(object sender, EventArgs e)
        {
            // Rejects the untouched placeholder text and any name shorter than 10 characters.
            if (this.tb_username.Text.Contains("输入用户名") || this.tb_username.Text.Length < 10)
            {
                AddLog("请正确输入用户名！10个字符以上");
                return;
            }
            _lic.UserName = this.tb_username.Text;
            _lic.LicenseNum = "abcdef</af>asdfg";
            List<byte> lbdata = CommonClass.XmlSerializerToByte<LicenseData>(_lic);
            // The serialized license is converted with CommonClass.ToX2String before sending.
            if (_tcpReg.SendData(CommonClass.ToX2String(lbdata)))
            {
                AddLog("注册信息发送成功...");
                Delay.Delayms(500);
            }
            else
            {
                AddLog("注册信息发送失败！");
            }
            // Saved locally whether or not sending succeeded.
            LicenseHelper.UpdateLicense(_lic);
        }

        private void Form_Register_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the reconnect loop and closes the TCP connection when the dialog closes.
            _isAbort = true;
            _tcpReg.DisConnected();
        }
    }
}
