using System.Collections.Generic;
using System.IO;
using RennoZa.Common.SQLite3;
using Xunit;

namespace Softphone.Tests
{
    public class SQLite3BaseTests
    {
        static SQLite3Base NewDb()
        {
            var db = new SQLite3Base(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db"));
            db.Initialize();
            return db;
        }

        [Fact]
        public void StoresAndReadsBackRows()
        {
            var db = NewDb();
            Assert.True(db.IsNewDB);
            Assert.True(db.executeCommand("create table t (id INTEGER PRIMARY KEY, name TEXT);"));
            Assert.Equal(1, db.executeCommand("insert into t (name) values (@n);", new Dictionary<string, string> { { "@n", "Alice" } }));
            var rows = db.executeDataQuery("select name from t where name = @n;", new Dictionary<string, string> { { "@n", "Alice" } });
            Assert.Equal("Alice", rows.Rows[0][0]);
            Assert.True(db.checkTableExists("t"));
            Assert.True(db.checkColumnExists("t", "name"));
            Assert.False(db.checkTableExists("missing"));
        }

        [Fact]
        public void BadSqlAnswersFalseAndNull()
        {
            var db = NewDb();
            Assert.False(db.executeCommand("create tabel x;"));
            Assert.Null(db.executeDataQuery("select * from nothere;"));
        }

        [Fact]
        public void DatesRoundTripThroughSortString()
        {
            var d = new System.DateTime(2024, 3, 9, 7, 5, 1);
            Assert.Equal("20240309070501", SQLite3Base.convertDateTimeToSort(d));
            Assert.Equal(d, SQLite3Base.decodeToDateTime("20240309070501"));
        }
    }
}
