using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using HttpDoor.Model;
using HttpDoor.Properties;
using HttpDoor.Common;
using Param = HttpDoor.Common.Http.Param;
using System.Text;

namespace HttpDoor.Controllers
{
    public class MainController
    {
        /// <summary>
        /// Named with non-Latin letters; type the identifier as it stands or it will not resolve to
        /// the class in Access.cs.
        /// </summary>
        public Aссess Access;
        public RequestMode Mode;
        public string ResourceAddress;
        /// <summary>
        /// Shared request buffer: callers add Param entries, then Synchronize posts them all and
        /// clears the list, so every request starts empty.
        /// </summary>
        public ArrayList HttpParams = new ArrayList();
        private Encoding ec;
        public String AccessMode;
        private Param key;
        private object editedKey;
        private XmlDocument response = new XmlDocument();
        public TreeView TableControl;
        public DataGridView DataControl;
        public DataGridView CustomDataControl;
        public static TextBox SqlLogTextBox;
        public Button ExecButton;
        public TextBox CustomSqlTextBox;
        private readonly string Allow = "allow";

        public MainController()
        {
            Access = new Aссess(this);
            Mode = new RequestMode();
            key = new Param("key", "");
        }

        public class RequestMode
        {
            public readonly string Autorization = "autorization";
            public readonly string Get = "get";
        }

        /// <summary>
        /// Setting a response also takes the access status and any returned key from it; when a
        /// node is absent the previous value stays.
        /// </summary>
        public XmlDocument Response
        {
            get { return response; }
            set
            {
                response = value;
                if (response.SelectSingleNode("response/access/@status") != null) AccessMode = response.SelectSingleNode("response/access/@status").InnerText;
                XmlNode node = response.SelectSingleNode("response/hashfile/@key");
                if (node != null) Key.Value = node.InnerText;
            }
        }

        public Encoding Ec
        {
            get { return ec; }
            set { ec = value; }
        }

        /// <summary>
        /// Initializing events
        /// </summary>
        public void AddEventActions()
        {   // Change the table control
            TableControl.AfterSelect += TableControl_AfterSelect;

            // The key is kept as it was before the edit, since the edited cell may be the key itself.
            DataControl.CellBeginEdit += (sender, e) => editedKey = DataControl.Rows[e.RowIndex].Cells[0].Value;
            DataControl.CellEndEdit += DataControl_CellEndEdit;

            ExecButton.Click += new System.EventHandler(ExecButton_Click);
        }

        public void ExecButton_Click(object sender, EventArgs e)
        {
            Param param = new Param("mode", "get");
            HttpParams.Add(param);

            Param p_command = new Param("cmd", "CustomQuery");
            HttpParams.Add(p_command);

            Param p_query = new Param("query", CustomSqlTextBox.Text);
            HttpParams.Add(p_query);

            Synchronize();

            DgViewController.PackControl(response.SelectSingleNode("response/table"), CustomDataControl);
        }

        /// <summary>
        /// A row whose first cell was empty before the edit counts as new and is inserted; otherwise
        /// the first column is treated as the primary key and the row is updated.
        /// </summary>
        public void DataControl_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataCell cell = new DataCell();
            cell.Table = TableControl.SelectedNode.Text;
            cell.Column = DataControl.Columns[e.ColumnIndex].HeaderText;

            object text = DataControl.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (text != null) cell.Text = text.ToString();

            cell.PrimaryKey = DataControl.Columns[0].HeaderText;

            if (editedKey != null)
            {
                cell.Id = editedKey.ToString();
                CellUpdate(cell);
            }
            else
            {
                CellInsert(cell);
                // CellInsert leaves the server answer in Response, so the new id is read right
                // after it; a refused insert brings no last_inserted_id node and leaves the cell empty.
                XmlNode id = Response.SelectSingleNode("response/int[@name = 'last_inserted_id']");
                if (id != null) DataControl.Rows[e.RowIndex].Cells[0].Value = id.InnerText;
            }
        }

        /// <summary>
        /// Doubles backslashes before quotes so a later quote escape is not undone: a\'b becomes
        /// a\\''b.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Backtick quoting with doubled inner backticks, so a name like my`t becomes `my``t`; null
        /// gives ``.
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            return "`" + (name ?? String.Empty).Replace("`", "``") + "`";
        }

        private void CellUpdate(DataCell cell)
        {
            // Table, column and key are taken from grid headers and the tree node, so they pass
            // through identifier quoting, not text escaping.
            string query = String.Concat("UPDATE ", QuoteSqlIdentifier(cell.Table), " SET ", QuoteSqlIdentifier(cell.Column), " = '", EscapeSqlText(cell.Text), "' WHERE ", QuoteSqlIdentifier(cell.PrimaryKey), " = '", EscapeSqlText(cell.Id), "'");
            SetUpdateParams(query);
            Synchronize();
            XmlNode node = Response.SelectSingleNode("response/data[@type='error']");
            if (node != null)
            {
                string err = "Type " + node.SelectSingleNode("type").InnerText + ". Comment " + node.SelectSingleNode("comment").InnerText;
                Log(err);
            }
            Log(query);
        }

        private void CellInsert(DataCell cell)
        {
            string query = String.Concat("INSERT ", QuoteSqlIdentifier(cell.Table), " SET ", QuoteSqlIdentifier(cell.Column), " = '", EscapeSqlText(cell.Text), "'");
            SetUpdateParams(query);
            // Sent with the insert so the server can return the newest key; this assumes keys only
            // grow.
            string query_int = String.Concat("SELECT ", QuoteSqlIdentifier(cell.PrimaryKey), " FROM ", QuoteSqlIdentifier(cell.Table), " ORDER BY ", QuoteSqlIdentifier(cell.PrimaryKey), " DESC LIMIT 1");
            Param p_query_int = new Param("query_int", query_int);
            HttpParams.Add(p_query_int);
            Synchronize();
            Log(query);
        }

        private void SetUpdateParams(string SqlQuery)
        {
            Param query = new Param("query", SqlQuery);
            HttpParams.Add(query);

            Param command = new Param("cmd", "update");
            HttpParams.Add(command);

            Param mode = new Param("mode", "set");
            HttpParams.Add(mode);
        }

        private void TableControl_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DataControl.Columns.Clear();
            DataControl.Enabled = false;

            // Clears leftovers so an earlier unsent request cannot mix into this one.
            HttpParams.Clear();
            Param param = new Param("cmd", "TablesData");
            HttpParams.Add(param);
            Param p_table = new Param("table_name", e.Node.Text);
            HttpParams.Add(p_table);

            Param p_mode = new Param("mode", "get");
            HttpParams.Add(p_mode);

            Synchronize();

            foreach (XmlNode colXml in response.SelectNodes("response/table/field"))
            {
                DataControl.Columns.Add(colXml.Attributes.ToString(), colXml.InnerText);
            }

            int i = 0;
            foreach (XmlNode row in response.SelectNodes("response/table/row"))
            {
                int j = 0;
                DataControl.Rows.Add();
                foreach (XmlNode col in row.ChildNodes)
                {
                    DataControl.Rows[i].Cells[j].Value = col.InnerText;
                    j++;
                }
                i++;
            }
            DataControl.Enabled = true;

            // Sorting by the first column keeps rows in key order after loading.
            if (DataControl.Columns.Count > 0) DataControl.Sort(DataControl.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }

        public void FillTableControl()
        {
            if (AccessMode == Allow)
            {
                Param mode = new Param("mode","get");
                HttpParams.Add(mode);

                Param p_command = new Param("cmd", "ShowTables");
                HttpParams.Add(p_command);

                Synchronize();

                XmlNodeList tables = response.SelectNodes("response/database/table");
                TableControl.Nodes.Clear();
                foreach (XmlNode node in tables)
                {
                    TableControl.Nodes.Add(node.InnerText);
                }                
            }
            else
            {
                Msg("Access mode is not Allow");
            }
        }

        public void Synchronize()
        {
            Log(ec.EncodingName);
            Http http = new Http(ec);
            // The key is attached only once access is allowed; the login request itself goes
            // without it.
            if (AccessMode == Allow && key != null) HttpParams.Add(key);
            try
            {
                http.post(ResourceAddress, http.SerializeToXml(HttpParams));
            }
            finally
            {
                // Cleared even when posting throws, so no entry goes with the next request.
                HttpParams.Clear();
            }
            Response = http.XmlResult;
            Msg("Key value is " + (String.IsNullOrEmpty(Key.Value) ? "empty" : "set") + ", Access mode is " + (AccessMode ?? "null"));
        }

        /// <summary>
        /// Newest entries go on top: timestamp line, message, blank line, then the older text.
        /// </summary>
        public static void Msg(string message)
        {
            SqlLogTextBox.Text = System.DateTime.Now.ToLongTimeString() + " " + System.DateTime.Now.ToLongDateString() + "\r\n" + message + "\r\n\r\n" + SqlLogTextBox.Text;
        }

        private void Log(string query)
        {
            SqlLogTextBox.Text = System.DateTime.Now.ToLongTimeString() + " " + System.DateTime.Now.ToLongDateString() + "\r\n" + query + "\r\n\r\n" + SqlLogTextBox.Text;
        }

        public Param Key
        {
            get { return key; }
            set 
            { 
                key = value;
                // Throws if the new Param is null.
                Log(String.IsNullOrEmpty(value.Value) ? "Key cleared" : "Key set");
            }
        }
    }
    
    public delegate void EventHandler();
}
