/*
 * Each test gets its own SQLite file in the temp folder. NewDbFile makes the file with table dev,
 * keyed on id with columns name and port, and Dispose deletes it. The helper's later calls carry
 * no path, so they act on that file. Results come back as status text, a single value or a
 * DataTable, and failures come back as null or text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace zlib.Tests
{
    public class SqLiteHelperTests : IDisposable
    {
        readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        public SqLiteHelperTests()
        {
            SqLiteHelper.NewDbFile(_path);
            Assert.Equal("新建表dev 成功！", SqLiteHelper.NewTable("dev", "id", new[] { "name", "port" }));
        }

        public void Dispose() => File.Delete(_path);

        static List<KeyValuePair<string, string>> Pairs(params string[] kv)
        {
            var list = new List<KeyValuePair<string, string>>();
            // Items pair up as key then value, so an odd count throws on the last key.
            for (int i = 0; i < kv.Length; i += 2) list.Add(new KeyValuePair<string, string>(kv[i], kv[i + 1]));
            return list;
        }

        [Fact]
        public void RecordsAreAddedReadChangedAndDeleted()
        {
            Assert.Equal("操作成功！", SqLiteHelper.AddRecord("dev", "id", "1"));
            Assert.Equal("操作成功！", SqLiteHelper.AddRecord("dev", Pairs("id", "2", "name", "scope", "port", "COM3")));

            // Naming a column returns that one value as text; without a column, a table of rows
            // comes back.
            Assert.Equal("scope", SqLiteHelper.GetRecord("dev", "id", "2", "name"));
            Assert.Equal("COM3", SqLiteHelper.GetRecord("dev", "name", "scope").Rows[0]["port"]);
            Assert.Single(SqLiteHelper.GetRecord("dev", Pairs("name", "scope", "port", "COM3")).Rows);
            Assert.Empty(SqLiteHelper.GetRecord("dev", Pairs("name", "scope", "port", "COM4")).Rows);

            // A quote inside a value is stored and read back unchanged.
            Assert.Equal("操作成功！", SqLiteHelper.ChangeRecord("dev", "id", "1", Pairs("name", "x'y", "port", "COM9")));
            Assert.Equal("x'y", SqLiteHelper.GetRecord("dev", "id", "1", "name"));
            Assert.Equal("COM9", SqLiteHelper.GetRecord("dev", "id", "1", "port"));

            Assert.Equal("操作成功！", SqLiteHelper.DeleteRecord("dev", "id", "2"));
            Assert.Empty(SqLiteHelper.GetRecord("dev", "id", "2").Rows);
            Assert.Contains("dev", SqLiteHelper.GetAllTab());
        }

        [Fact]
        public void ErrorsComeBackAsNullOrText()
        {
            Assert.Null(SqLiteHelper.GetRecord("missing", "id", "1"));
            Assert.Equal("数据表dev 已存在！", SqLiteHelper.NewTable("dev", "id", new[] { "name" }));
            // A missing row gives null, while a missing column gives error text.
            Assert.Null(SqLiteHelper.GetRecord("dev", "id", "42", "name"));
            Assert.StartsWith("错误：", SqLiteHelper.GetRecord("dev", "id", "1", "missing"));
        }
    }
}
