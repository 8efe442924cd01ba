using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using zlib.Forms;
using Xunit;

namespace zlib.Tests
{
    /// <summary>
    /// The trial check and the registration dialog, run inside this machine's trial; a test that
    /// ends the trial puts the saved licence back. The dialog reaches the refusing stand-in
    /// server on this machine.
    /// </summary>
    public class LicenseTests : IDisposable
    {
        static readonly Lazy<bool> Server = new Lazy<bool>(() =>
        {
            new Thread(() => RegisterServer.Program.Main(new string[0])) { IsBackground = true }.Start();
            return true;
        });

        readonly LicenseData _saved;

        public LicenseTests()
        {
            Environment.SetEnvironmentVariable("ZLIB_REGISTER_SERVER", "127.0.0.1");
            _saved = LicenseHelper.GetLicenseData();
        }

        public void Dispose() => LicenseHelper.UpdateLicense(_saved);

        static int DaysLeft(LicenseData lic) => lic.TryOutTime - (DateTime.Now - lic.FirstUseTime).Days;

        [Fact]
        public void InsideTheTrialTheCheckPassesAndAScopeIsMade()
        {
            Assert.InRange(DaysLeft(_saved), 1, 30);
            LicenseHelper.CheckLicense(0);
            Assert.NotNull(new Oscilloscope());
            Assert.Empty(Application.OpenForms.OfType<Form_Register>());
        }

        [Fact]
        public void AnEndedTrialShowsRegistrationThenRefusesTheScope()
        {
            var ended = CommonClass.DeXmlSerializer<LicenseData>(CommonClass.XmlSerializerToByte(_saved));
            ended.FirstUseTime = DateTime.Now.AddDays(-ended.TryOutTime - 1);
            LicenseHelper.UpdateLicense(ended);

            var shown = new List<string>();
            using (Ui.Answer(f => { shown.Add(f.Text); f.Close(); }))
                Assert.ThrowsAny<Exception>(() => new Oscilloscope());
            Assert.Equal(new[] { "注册" }, shown);
        }

        [Fact]
        public void RegistrationIsSentAndTheRefusedLicenceComesBack()
        {
            Assert.True(Server.Value);
            using (var form = new Form_Register())
            {
                var status = new List<string>();
                var label = Ui.Find<Label>(form, "label_status");
                label.TextChanged += (s, e) => status.Add(label.Text);
                form.Show();
                var days = $"软件剩余使用时间 {DaysLeft(_saved)} 天！";
                Assert.True(Ui.Pump(5000, () => status.Contains("网络连接成功！")));
                Assert.Contains(days, status);
                Assert.Equal($"{_saved.CpuID}#{_saved.DiskID}", Ui.Find<TextBox>(form, "tb_regcode").Text);

                var name = Ui.Find<TextBox>(form, "tb_username");
                var register = Ui.Find<Button>(form, "btn_reg");
                name.Text = "short";
                register.PerformClick();
                Ui.Pump(100);
                Assert.Equal("请正确输入用户名！10个字符以上", label.Text);

                name.Text = "bench-user-01";
                register.PerformClick();
                Assert.True(Ui.Pump(5000, () => status.Contains("接收到注册信息！") && label.Text == days));
                Assert.Contains("注册信息发送成功...", status);
                form.Close();
            }
            var lic = LicenseHelper.GetLicenseData();
            Assert.Equal("bench-user-01", lic.UserName);
            Assert.Equal(_saved.TryOutTime, lic.TryOutTime);
            Assert.Equal(DaysLeft(_saved), DaysLeft(lic));
        }

        [Fact]
        public void OnlyThisMachinesLicenceFileIsTaken()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zlic");
            try
            {
                File.WriteAllText(file, "<html>no licence</html>");
                Assert.False(LicenseHelper.UpdateLicense(file));

                var other = CommonClass.DeXmlSerializer<LicenseData>(CommonClass.XmlSerializerToByte(_saved));
                other.CpuID = "0123456789ABCDEF";
                other.UserName = "other machine";
                File.WriteAllBytes(file, CommonClass.XmlSerializerToByte(other).ToArray());
                Assert.False(LicenseHelper.UpdateLicense(file));
                Assert.Equal(_saved.UserName, LicenseHelper.GetLicenseData().UserName);

                File.WriteAllBytes(file, CommonClass.XmlSerializerToByte(_saved).ToArray());
                Assert.True(LicenseHelper.UpdateLicense(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
