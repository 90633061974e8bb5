using System;
using System.Diagnostics;
using System.IO;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// RenrafenCommonUtil: the conversions and address parameters that most jobs rest on.
    /// </summary>
    public class CommonUtilTests
    {
        [Fact]
        public void DataConvert_EmptyOrBadInput_GivesTheTypesDefault()
        {
            foreach (object bad in new object[] { null, DBNull.Value, " ", "abc" })
            {
                Assert.Equal(0, DataConvert.ToInt(bad));
                Assert.Equal(0L, DataConvert.ToLong(bad));
                Assert.Equal(0m, DataConvert.ToDecimal(bad));
                Assert.Equal(0d, DataConvert.ToDouble(bad));
                Assert.False(DataConvert.ToBoolean(bad));
                // RalsaVelApiDownloadOfOrderDetail skips a time that converts to 1 January 1900.
                Assert.Equal(new DateTime(1900, 1, 1), DataConvert.ToDateTime(bad));
            }
            Assert.Equal("", DataConvert.ToString(null));
            Assert.Equal("", DataConvert.ToString(DBNull.Value));
            // Text with a fraction is no int, and an out-of-range number gives 0 too.
            Assert.Equal(0, DataConvert.ToInt("12.5"));
            Assert.Equal(0, DataConvert.ToInt(long.MaxValue));
        }

        [Fact]
        public void DataConvert_StoredTextAndValues_Convert()
        {
            // Settings are stored as "true"/"false" (sometimes with a space) or as 1/0.
            Assert.True(DataConvert.ToBoolean("true "));
            Assert.True(DataConvert.ToBoolean("1"));
            Assert.False(DataConvert.ToBoolean("0"));
            // Enums and boxed numbers go through Convert.
            Assert.Equal(2, DataConvert.ToInt(SpItemStateEnum.Deleted));
            Assert.Equal(1024L, DataConvert.ToLong(Math.Pow(2, 10)));
            Assert.Equal(new DateTime(2012, 5, 1, 10, 20, 30), DataConvert.ToDateTime("2012-05-01 10:20:30"));
        }

        [Fact]
        public void UrlUtil_ReplacingAParameter_KeepsExactlyOne()
        {
            // ShopDialog: the base address ends in an empty appkey=, removed before the key is added.
            string url = UrlUtil.RemoveParmFromUrl("http://localhost:8765/auth?a=1&appkey=", "appkey");
            Assert.Equal("http://localhost:8765/auth?a=1&appkey=K", UrlUtil.AddParmToUrl(url, "appkey", "K"));
            url = UrlUtil.RemoveParmFromUrl("http://localhost:8765/auth?appkey=", "appkey");
            Assert.Equal("http://localhost:8765/auth?secId=S", UrlUtil.AddParmToUrl(url, "secId", "S"));
        }

        [Fact]
        public void RegisterCom_ToolFails_ReportsFailure()
        {
            // A regsvr32 that refuses the component (exit code 3), found first on the PATH.
            string dir = Path.Combine(Path.GetTempPath(), "regcom" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "regsvr32.exe"), "#!/bin/sh\nexit 3\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "regsvr32.exe")).WaitForExit();
            File.WriteAllText(Path.Combine(dir, "bad.dll"), "");
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + path);
            try
            {
                Assert.False(RegisterCom.Register(Path.Combine(dir, "bad.dll"), "Test", "app", "http://localhost"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FileUtil_WriteToFile_ShorterBytesOverALongerFile_LeavesOnlyTheNewBytes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "writefile" + Guid.NewGuid().ToString("N"));
            try
            {
                FileUtil.WriteToFile(dir, "a.txt", new byte[] { 1, 2, 3, 4, 5, 6 });
                FileUtil.WriteToFile(dir, "a.txt", new byte[] { 7, 8 });
                Assert.Equal(new byte[] { 7, 8 }, File.ReadAllBytes(Path.Combine(dir, "a.txt")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
