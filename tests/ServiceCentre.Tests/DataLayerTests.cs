/*
 * Runs each DataLayer call against a newly made database. It covers plain and parameterized
 * Execute, then scalar, existence, table, data set, list and dictionary reads of the same two Zone
 * rows, and then transactions and error reporting. Each test calls UseNewDatabase before opening
 * the layer, so no test counts rows written by another.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;

namespace ServiceCentre.Tests
{
    /// <summary>DataLayer against the SQL Server stand-in, on tables of 002_ServiceCentre/db.</summary>
    public class DataLayerTests
    {
        [Fact]
        public void ReadsAndWritesThroughEveryCall()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                // dbError is the assertion message, so a failed connection reports its own error
                // text.
                Assert.True(dl.ConnectionSuccess, dl.dbError);
                Assert.Equal(1, dl.Execute("INSERT INTO Zone (ZoneCode,Zone,BranchId,Updated) VALUES (1,'North',1,getdate())"));
                // The apostrophe in O'South goes in as a parameter value, and the scalar read
                // below gets it back unchanged.
                Assert.Equal(1, dl.Execute("INSERT INTO Zone (ZoneCode,Zone,BranchId,Updated) VALUES (@code,@zone,1,getdate())",
                    new SqlParameter("@code", 2), new SqlParameter("@zone", "O'South")));

                Assert.Equal("O'South", dl.GetScalar("SELECT Zone FROM Zone (NOLOCK) WHERE ZoneCode=2"));
                // 'north' matches the stored 'North', so this relies on the database comparing
                // text without regard to case.
                Assert.True(dl.Exists("SELECT TOP 1 * FROM Zone WITH(NOLOCK) WHERE Zone='north'"));
                Assert.False(dl.Exists("SELECT 1 FROM Zone WHERE ZoneCode=9"));

                DataTable dt = new DataTable();
                Assert.True(dl.fillDT("SELECT ZoneCode,Zone FROM Zone ORDER BY ZoneCode", ref dt));
                Assert.Equal(2, dt.Rows.Count);
                DataSet ds = new DataSet();
                // The second statement of the batch becomes the second table, and its one cell
                // counts both rows.
                Assert.True(dl.fillDS("SELECT * FROM Zone; SELECT count(*) FROM Zone", ref ds));
                Assert.Equal(2, ds.Tables.Count);
                Assert.Equal(2, CF.intOf(ds.Tables[1].Rows[0][0]));

                List<ListBoxVal> items = new List<ListBoxVal>();
                // The columns are aliased name and id for ListBoxVal, and ORDER BY ZoneCode puts
                // code 2 at index 1.
                Assert.True(dl.fillList("SELECT Zone AS name,ZoneCode AS id FROM Zone ORDER BY ZoneCode", ref items));
                Assert.Equal(2, items[1].ID);
                List<string> names = new List<string>();
                Assert.True(dl.fillList("SELECT Zone FROM Zone ORDER BY ZoneCode", ref names));
                Assert.Equal(new[] { "North", "O'South" }, names);
                // dic starts null and is read straight after the call, so fillDictionary must hand
                // back a new dictionary keyed by the first column.
                Dictionary<int, string> dic = null;
                Assert.True(dl.fillDictionary("SELECT ZoneCode,Zone FROM Zone", ref dic));
                Assert.Equal("North", dic[1]);
            }
        }

        [Fact]
        public void TransactionsRollBackAndCommit_ErrorsComeBackWithNumbers()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.beginTran();
                dl.Execute("INSERT INTO Zone (ZoneCode,Zone) VALUES (5,'Rolled')");
                // Inside the transaction the same layer already sees row 5, and after rollbackTran
                // the row is gone.
                Assert.True(dl.Exists("SELECT 1 FROM Zone WHERE ZoneCode=5"));
                dl.rollbackTran();
                Assert.False(dl.Exists("SELECT 1 FROM Zone WHERE ZoneCode=5"));

                dl.beginTran();
                dl.Execute("INSERT INTO Zone (ZoneCode,Zone) VALUES (6,'Kept')");
                dl.commitTran();
                Assert.True(dl.Exists("SELECT 1 FROM Zone WHERE ZoneCode=6"));

                // A failing statement makes Execute return -1 and keeps the server's error number:
                // 208 for the unknown table here, 207 for the unknown column below.
                Assert.Equal(-1, dl.Execute("UPDATE NoSuchTable SET x=1"));
                Assert.Equal(208, dl.dbErrorNumber);
                Assert.NotEqual("", dl.dbError);
                Assert.Equal(-1, dl.Execute("UPDATE Zone SET NoSuchColumn=1"));
                Assert.Equal(207, dl.dbErrorNumber);
                // A statement that does not parse makes GetScalar return the value false instead
                // of a result.
                Assert.Equal(false, dl.GetScalar("SELEC 1"));
            }
        }
    }
}
