using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using zlib.Forms;

namespace zlib
{
    /// <summary>
    /// 试用授权：读取、保存及检查
    /// </summary>
    public static class LicenseHelper
    {
        /// <summary>
        /// 试用天数
        /// </summary>
        private const int TryOutDays = 30;

        private static string LicensePath
        {
            get { return Application.StartupPath + @"\License.zlic"; }
        }

        /// <summary>
        /// 本机 CPU 标识
        /// </summary>
        private static string CpuID
        {
            get
            {
                return Hash(Environment.MachineName + "|" + Environment.ProcessorCount + "|" +
                            Environment.Is64BitOperatingSystem + "|" + Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"));
            }
        }

        /// <summary>
        /// 本机系统盘标识
        /// </summary>
        private static string DiskID
        {
            get
            {
                var drive = new DriveInfo(Path.GetPathRoot(typeof(object).Assembly.Location));
                return Hash(drive.Name + "|" + drive.DriveFormat + "|" + drive.TotalSize);
            }
        }

        private static string Hash(string s)
        {
            using (var md5 = MD5.Create())
                return CommonClass.ToX2String(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Take(8).ToList());
        }

        /// <summary>
        /// 读取授权，首次使用时生成本机的试用授权
        /// </summary>
        public static LicenseData GetLicenseData()
        {
            LicenseData lic = null;
            if (File.Exists(LicensePath))
                lic = CommonClass.DeXmlSerializer<LicenseData>(File.ReadAllBytes(LicensePath).ToList());
            if (lic == null)
            {
                lic = new LicenseData
                {
                    CpuID = CpuID,
                    DiskID = DiskID,
                    UserName = "",
                    TryOutTime = TryOutDays,
                    FirstUseTime = DateTime.Now,
                    LicenseNum = ""
                };
                UpdateLicense(lic);
            }
            return lic;
        }

        /// <summary>
        /// 保存授权
        /// </summary>
        public static void UpdateLicense(LicenseData lic)
        {
            File.WriteAllBytes(LicensePath, CommonClass.XmlSerializerToByte(lic).ToArray());
        }

        /// <summary>
        /// 导入授权文件，文件有效且属于本机时保存并返回 true
        /// </summary>
        public static bool UpdateLicense(string path)
        {
            LicenseData lic;
            try
            {
                lic = CommonClass.DeXmlSerializer<LicenseData>(File.ReadAllBytes(path).ToList());
            }
            catch
            {
                return false;
            }
            if (lic == null || lic.CpuID != CpuID || lic.DiskID != DiskID) return false;
            UpdateLicense(lic);
            return true;
        }

        /// <summary>
        /// 剩余天数不大于 n 时显示注册窗口，关闭后仍到期则抛出异常
        /// </summary>
        public static void CheckLicense(int n)
        {
            if (RemainDays(GetLicenseData()) > n) return;
            using (var form = new Form_Register())
                form.ShowDialog();
            if (RemainDays(GetLicenseData()) <= 0)
                throw new Exception("软件试用到期，请登记注册！");
        }

        private static int RemainDays(LicenseData lic)
        {
            return lic.TryOutTime - (DateTime.Now - lic.FirstUseTime).Days;
        }
    }
}
