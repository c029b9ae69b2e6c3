using System.Windows.Forms;
using System.Xml;

namespace HttpDoor.Controllers
{
    /// <summary>
    /// Fills a grid from the server's table answer.
    /// </summary>
    public class DgViewController
    {
        /// <summary>
        /// A column for each field, a row for each row; what the grid showed before is dropped, and a
        /// null table leaves the grid empty.
        /// </summary>
        public static void PackControl(XmlNode table, DataGridView grid)
        {
            grid.Columns.Clear();
            if (table == null) return;

            foreach (XmlNode field in table.SelectNodes("field"))
            {
                grid.Columns.Add(field.InnerText, field.InnerText);
            }

            foreach (XmlNode row in table.SelectNodes("row"))
            {
                int i = grid.Rows.Add();
                int j = 0;
                foreach (XmlNode col in row.ChildNodes)
                {
                    grid.Rows[i].Cells[j].Value = col.InnerText;
                    j++;
                }
            }
        }
    }
}
