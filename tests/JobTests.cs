using System.Collections;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using HttpDoor.Common;
using HttpDoor.Controllers;
using Xunit;

namespace HttpDoor.Tests
{
    /// <summary>
    /// Each job through a shown main window, against the server stand-in that stubs/start.sh starts.
    /// </summary>
    public class JobTests
    {
        const string Address = "http://127.0.0.1:8087/door.php";

        static MainController Logon(string password)
        {
            MainController main = new MainController();
            new wnMain(main).Show();
            main.ResourceAddress = Address;
            main.Access.Logon("door", password);
            return main;
        }

        static DataGridView Select(MainController main, string table)
        {
            main.TableControl.SelectedNode = null;
            main.TableControl.SelectedNode = main.TableControl.Nodes.Cast<TreeNode>().First(n => n.Text == table);
            return main.DataControl;
        }

        static void Edit(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(false);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        static DataGridView Exec(MainController main, string query)
        {
            main.CustomSqlTextBox.Text = query;
            main.ExecButton.PerformClick();
            return main.CustomDataControl;
        }

        [Fact]
        public void LogonListsTablesAndAWrongPasswordIsRefused()
        {
            Assert.Equal(new[] { "authors", "books" }, Logon("door-pass").TableControl.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Empty(Logon("wrong").TableControl.Nodes);
            Assert.Contains("Access mode is not Allow", MainController.SqlLogTextBox.Text);
        }

        [Fact]
        public void SelectingATableShowsItsColumnsAndRows()
        {
            DataGridView grid = Select(Logon("door-pass"), "books");
            Assert.Equal(new[] { "id", "title", "year" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal(new object[] { "2", "War and Peace", "1869" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }

        [Fact]
        public void EditingACellWritesItBackAndARejectedValueIsLogged()
        {
            MainController main = Logon("door-pass");
            string typed = "Emma's \\ story";
            Edit(Select(main, "books"), 0, 1, typed);
            Assert.Equal(typed, Select(main, "books").Rows[0].Cells[1].Value);
            Edit(main.DataControl, 0, 2, "not a year");
            Assert.Contains("Type 1366. Comment Incorrect integer value", MainController.SqlLogTextBox.Text);
            Edit(main.DataControl, 0, 0, "10");
            Assert.Equal(typed, Exec(main, "SELECT title FROM books WHERE id = 10").Rows[0].Cells[0].Value);
            Edit(main.DataControl, 0, 0, "1");
        }

        [Fact]
        public void EditingTheNewRowInsertsItAndShowsItsKeyOrNoneWhenRefused()
        {
            MainController main = Logon("door-pass");
            object before = Exec(main, "SELECT MAX(id) FROM books").Rows[0].Cells[0].Value;
            DataGridView grid = Select(main, "books");
            int row = grid.NewRowIndex;
            Edit(grid, row, 1, "Sense");
            object key = Exec(main, "SELECT MAX(id) FROM books").Rows[0].Cells[0].Value;
            Assert.NotEqual(before, key);
            Assert.Equal(key, grid.Rows[row].Cells[0].Value);
            Edit(grid, grid.NewRowIndex, 2, "not a year");
            Assert.Null(grid.Rows[row + 1].Cells[0].Value);
        }

        [Fact]
        public void ExecShowsTypedSqlAndAFailedOrEmptyQueryLeavesNothingBehind()
        {
            MainController main = Logon("door-pass");
            main.ResourceAddress = "http://127.0.0.1:8088/door.php";
            Assert.Throws<WebException>(() => Exec(main, "SELECT 1"));
            main.ResourceAddress = Address;
            DataGridView grid = Exec(main, "SELECT name FROM authors ORDER BY id");
            Assert.Equal("name", grid.Columns[0].HeaderText);
            Assert.Equal(new object[] { "Jane Austen", "Leo Tolstoy" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
            Assert.Empty(Exec(main, "").Columns);
        }

        [Fact]
        public void AfterLogoutTheNextRequestIsRefused()
        {
            MainController main = Logon("door-pass");
            main.Access.Logout();
            Assert.Empty(Exec(main, "SELECT 1").Columns);
            Assert.Equal("deny", main.AccessMode);
        }
    }

    public class HttpTests
    {
        [Fact]
        public void SerializeSkipsNamelessParams()
        {
            Http http = new Http();
            ArrayList list = new ArrayList { new Http.Param("a", "1"), new Http.Param(null, "x"), new Http.Param("b", "<&>") };
            Assert.Equal("&a=1&b=<&>", http.Serialize(list));
            Assert.Null(http.Serialize(new ArrayList()));
            Assert.Equal("<request><a>1</a><b>&lt;&amp;&gt;</b></request>", http.SerializeToXml(list));
        }
    }
}
