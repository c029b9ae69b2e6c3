namespace HttpDoor
{
    partial class wnMain
    {
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnLogon = new System.Windows.Forms.Button();
            this.btnLogout = new System.Windows.Forms.Button();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.tvTables = new System.Windows.Forms.TreeView();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.gbSql = new System.Windows.Forms.GroupBox();
            this.tbSql = new System.Windows.Forms.TextBox();
            this.btnExec = new System.Windows.Forms.Button();
            this.dgvCustom = new System.Windows.Forms.DataGridView();
            this.gbLog = new System.Windows.Forms.GroupBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustom)).BeginInit();
            this.SuspendLayout();
            //
            // gbServer
            //
            this.gbServer.Controls.Add(this.lblAddress);
            this.gbServer.Controls.Add(this.tbAddress);
            this.gbServer.Controls.Add(this.lblLogin);
            this.gbServer.Controls.Add(this.tbLogin);
            this.gbServer.Controls.Add(this.lblPassword);
            this.gbServer.Controls.Add(this.tbPassword);
            this.gbServer.Controls.Add(this.btnLogon);
            this.gbServer.Controls.Add(this.btnLogout);
            this.gbServer.Location = new System.Drawing.Point(12, 12);
            this.gbServer.Size = new System.Drawing.Size(776, 80);
            this.gbServer.Text = "Server";
            this.lblAddress.Location = new System.Drawing.Point(8, 22);
            this.lblAddress.Size = new System.Drawing.Size(60, 20);
            this.lblAddress.Text = "Address";
            this.tbAddress.Location = new System.Drawing.Point(70, 19);
            this.tbAddress.Size = new System.Drawing.Size(300, 20);
            this.lblLogin.Location = new System.Drawing.Point(380, 22);
            this.lblLogin.Size = new System.Drawing.Size(45, 20);
            this.lblLogin.Text = "Login";
            this.tbLogin.Location = new System.Drawing.Point(425, 19);
            this.tbLogin.Size = new System.Drawing.Size(110, 20);
            this.lblPassword.Location = new System.Drawing.Point(545, 22);
            this.lblPassword.Size = new System.Drawing.Size(65, 20);
            this.lblPassword.Text = "Password";
            this.tbPassword.Location = new System.Drawing.Point(610, 19);
            this.tbPassword.Size = new System.Drawing.Size(110, 20);
            this.tbPassword.PasswordChar = '*';
            this.btnLogon.Location = new System.Drawing.Point(70, 46);
            this.btnLogon.Size = new System.Drawing.Size(75, 25);
            this.btnLogon.Text = "Logon";
            this.btnLogon.Click += new System.EventHandler(this.btnLogon_Click);
            this.btnLogout.Location = new System.Drawing.Point(151, 46);
            this.btnLogout.Size = new System.Drawing.Size(75, 25);
            this.btnLogout.Text = "Logout";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            //
            // gbData
            //
            this.gbData.Controls.Add(this.tvTables);
            this.gbData.Controls.Add(this.dgvData);
            this.gbData.Location = new System.Drawing.Point(12, 98);
            this.gbData.Size = new System.Drawing.Size(776, 250);
            this.gbData.Text = "Tables";
            this.tvTables.Location = new System.Drawing.Point(8, 20);
            this.tvTables.Size = new System.Drawing.Size(180, 220);
            this.dgvData.Location = new System.Drawing.Point(196, 20);
            this.dgvData.Size = new System.Drawing.Size(572, 220);
            //
            // gbSql
            //
            this.gbSql.Controls.Add(this.tbSql);
            this.gbSql.Controls.Add(this.btnExec);
            this.gbSql.Controls.Add(this.dgvCustom);
            this.gbSql.Location = new System.Drawing.Point(12, 354);
            this.gbSql.Size = new System.Drawing.Size(776, 200);
            this.gbSql.Text = "SQL";
            this.tbSql.Location = new System.Drawing.Point(8, 20);
            this.tbSql.Size = new System.Drawing.Size(679, 20);
            this.btnExec.Location = new System.Drawing.Point(693, 18);
            this.btnExec.Size = new System.Drawing.Size(75, 25);
            this.btnExec.Text = "Exec";
            this.dgvCustom.Location = new System.Drawing.Point(8, 48);
            this.dgvCustom.Size = new System.Drawing.Size(760, 144);
            //
            // gbLog
            //
            this.gbLog.Controls.Add(this.tbLog);
            this.gbLog.Location = new System.Drawing.Point(12, 560);
            this.gbLog.Size = new System.Drawing.Size(776, 140);
            this.gbLog.Text = "Log";
            this.tbLog.Location = new System.Drawing.Point(8, 20);
            this.tbLog.Size = new System.Drawing.Size(760, 112);
            this.tbLog.Multiline = true;
            this.tbLog.ReadOnly = true;
            this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            //
            // wnMain
            //
            this.ClientSize = new System.Drawing.Size(800, 712);
            this.Controls.Add(this.gbServer);
            this.Controls.Add(this.gbData);
            this.Controls.Add(this.gbSql);
            this.Controls.Add(this.gbLog);
            this.Text = "HttpDoor";
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustom)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbServer;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox tbLogin;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Button btnLogon;
        private System.Windows.Forms.Button btnLogout;
        private System.Windows.Forms.GroupBox gbData;
        private System.Windows.Forms.TreeView tvTables;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.GroupBox gbSql;
        private System.Windows.Forms.TextBox tbSql;
        private System.Windows.Forms.Button btnExec;
        private System.Windows.Forms.DataGridView dgvCustom;
        private System.Windows.Forms.GroupBox gbLog;
        private System.Windows.Forms.TextBox tbLog;
    }
}
