using System;
using System.Text;
using System.Windows.Forms;
using HttpDoor.Common;
using HttpDoor.Controllers;

namespace HttpDoor
{
    /// <summary>
    /// The main window: hands its controls to the controller and sends Logon and Logout to its access.
    /// </summary>
    public partial class wnMain : Form
    {
        MainController main;
        Resizer resizer = new Resizer();

        public wnMain(MainController main)
        {
            InitializeComponent();
            this.main = main;

            resizer.AddElement(gbServer);
            resizer.AddElement(gbData);
            resizer.AddElement(gbSql);
            resizer.AddElement(gbLog);

            main.TableControl = tvTables;
            main.DataControl = dgvData;
            main.CustomSqlTextBox = tbSql;
            main.ExecButton = btnExec;
            main.CustomDataControl = dgvCustom;
            MainController.SqlLogTextBox = tbLog;
            main.Ec = Encoding.UTF8;
            main.AddEventActions();
        }

        private void btnLogon_Click(object sender, EventArgs e)
        {
            main.ResourceAddress = tbAddress.Text;
            main.Access.Logon(tbLogin.Text, tbPassword.Text);
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            main.Access.Logout();
        }
    }
}
