/*
 * A modal licence dialog opened by the main screen. Activate sends the trimmed key to
 * LicenseServer.Activate, and only when that returns true does it set SoftwareUnlockFlag in the
 * License table, close itself and call the main screen's PerformRefresh. Exit closes the dialog
 * and then, on a one-shot timer, calls the main screen's PerformClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLR_Manager
{
    /// <summary>
    /// The licence dialog that the main screen shows while the licence flag is not set. A key
    /// that the licence server accepts sets the flag and reloads the main screen; Exit closes the
    /// program.
    /// </summary>
    public class License : Form
    {
        private Label lblKey;
        private TextBox txtKey;
        private Button btnActivate;
        private Button btnExit;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
        private MainScreen _MainScreen;

        public License(MainScreen MainScreen)
        {
            InitializeComponent();
            _MainScreen = MainScreen;
        }

        private void InitializeComponent()
        {
            lblKey = new Label();
            txtKey = new TextBox();
            btnActivate = new Button();
            btnExit = new Button();
            oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            SuspendLayout();
            // 
            // lblKey
            // 
            lblKey.AutoSize = true;
            lblKey.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblKey.Location = new Point(20, 20);
            lblKey.Name = "lblKey";
            lblKey.Size = new Size(90, 16);
            lblKey.TabIndex = 0;
            lblKey.Text = "Licence Key";
            // 
            // txtKey
            // 
            txtKey.Location = new Point(23, 48);
            txtKey.Name = "txtKey";
            txtKey.Size = new Size(340, 20);
            txtKey.TabIndex = 1;
            // 
            // btnActivate
            // 
            btnActivate.Location = new Point(23, 88);
            btnActivate.Name = "btnActivate";
            btnActivate.Size = new Size(100, 27);
            btnActivate.TabIndex = 2;
            btnActivate.Text = "Activate";
            btnActivate.UseVisualStyleBackColor = true;
            btnActivate.Click += btnActivate_Click;
            // 
            // btnExit
            // 
            btnExit.Location = new Point(263, 88);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(100, 27);
            btnExit.TabIndex = 3;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += btnExit_Click;
            // 
            // oleDbConnection1
            // 
            oleDbConnection1.ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText = "UPDATE License SET SoftwareUnlockFlag = ?";
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            // 
            // License
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(390, 135);
            Controls.Add(lblKey);
            Controls.Add(txtKey);
            Controls.Add(btnActivate);
            Controls.Add(btnExit);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "License";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Activate Licence";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtKey.Text.Trim() == "")
                {
                    MyMessageBox.Show("Please enter the licence key", "Activate Licence");
                    return;
                }

                // An empty key never reaches the server, and a refused key leaves the stored flag
                // as it was.
                if (!new LicenseServer().Activate(txtKey.Text.Trim()))
                {
                    MyMessageBox.Show("The licence key was refused by the licence server", "Activate Licence");
                    return;
                }

                // The command lives as long as the dialog, so old values are cleared first; the
                // one value binds by position to the ? marker, and its name is not matched.
                oleDbUpdateCommand1.Parameters.Clear();
                oleDbUpdateCommand1.Parameters.AddWithValue("SoftwareUnlockFlag", true);
                oleDbConnection1.Open();
                oleDbUpdateCommand1.ExecuteNonQuery();
                oleDbConnection1.Close();
                // The dialog closes before the refresh call, which gets the Activate button as
                // sender and null event arguments.
                Close();
                _MainScreen.PerformRefresh(sender, null);
            }
            catch (Exception ex)
            {
                // Closing here releases the connection if the update threw after Open; the full
                // exception text goes to the error log.
                oleDbConnection1.Close();
                MyMessageBox.Show("The licence could not be activated, Please check the error log", "Activate Licence");
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
            // The main screen opens this dialog from its Load. Closed inside the dialog's modal loop,
            // it never ends Application.Run under Mono, so it is closed on a timer's tick, which
            // comes once that loop has returned.
            Timer closeTimer = new Timer { Interval = 1 };
            closeTimer.Tick += delegate
            {
                // Disposing the timer in its first tick makes it fire only once.
                closeTimer.Dispose();
                _MainScreen.PerformClose(sender, e);
            };
            closeTimer.Start();
        }
    }
}
