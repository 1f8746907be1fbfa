/*
 * A Windows Forms dialog that imports the .txt, .doc and .docx files of one folder as rows of the
 * Articles table, filed under the category and subcategory picked from two lists. On load it
 * checks a 2000-article cap, then fills both lists through one shared OleDb adapter whose
 * SelectCommand text and parameters are rewritten before every query. The folder comes from a
 * folder browser or a drop onto the content box, which also lists the eligible file names. On add,
 * each eligible file is copied into the category folder and its text is read through a hidden rich
 * text box, with Word files converted to RTF first, then one insert runs per file. The load
 * routine then runs again to rebind the lists, and closing the form asks the main screen to
 * refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PLR_Manager;
using PLR_Manager.Data;
using Word = Microsoft.Office.Interop.Word;

namespace PLR
{
    public class AddBulkArticle : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblSubCategory;
        private ListBox lstCategory;
        private Label lblSelectCategory;
        private Button btnBrowse;
        private Button btnCancel;
        private Panel panel1;
        private Button btnAddArticle;
        private Label lblDragandDrop;
        private ListBox lstSubcategory;
        private TextBox txtLocateFolder;
        private Label lblLocateFolder;
        private Panel panel2;
        private PLRDbDataSet dataSet11;
        private PLRDbDataSet dataSet14;
        private PLRDbDataSet dataSet12;
        private PLRDbDataSet dataSet15;
        private PLRDbDataSet dataSet13;
        private PLRDbDataSet dataSet16;
        /// <summary>
        /// Shared by every query on the form: category and subcategory fills, the article count and
        /// the per-file inserts, so each user must set its own command text and parameters before
        /// running it.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
        private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
        /// <summary>
        /// Hidden; used only to turn a .txt or .rtf file into plain text, whose Text becomes the
        /// Description column.
        /// </summary>
        private RichTextBox richcontent;
        /// <summary>
        /// Drop target for a folder; it lists the eligible file names and is cleared after each
        /// imported file.
        /// </summary>
        public TextBox txtArticleContent;
        private Label lblWait;
        /// <summary>
        /// Full path of the chosen folder, set by the browser or a drop and read by the add
        /// handler; while it is null, Directory.GetFiles throws and the add handler shows its
        /// generic error.
        /// </summary>
        private string FolderPath;
        private string Category;
        /// <summary>
        /// Set only by the constructor that takes the main screen; the closing handler calls it.
        /// </summary>
        private MainScreen _MainScreen;
        /// <summary>
        /// Replaced with a fresh data set on each article count.
        /// </summary>
        private PLRDbDataSet dsArticleCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the list, button, drag and form events; the adapter maps the
        /// default "Table" result to the Category table with its Category and ID columns.
        /// </summary>
        private void InitializeComponent()
        {
            lblSubCategory = new Label();
            lstCategory = new ListBox();
            lblSelectCategory = new Label();
            btnBrowse = new Button();
            btnCancel = new Button();
            panel1 = new Panel();
            btnAddArticle = new Button();
            lblDragandDrop = new Label();
            lstSubcategory = new ListBox();
            txtLocateFolder = new TextBox();
            lblLocateFolder = new Label();
            panel2 = new Panel();
            dataSet11 = new PLRDbDataSet();
            dataSet14 = new PLRDbDataSet();
            dataSet12 = new PLRDbDataSet();
            dataSet15 = new PLRDbDataSet();
            dataSet13 = new PLRDbDataSet();
            dataSet16 = new PLRDbDataSet();
            oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            txtArticleContent = new TextBox();
            richcontent = new RichTextBox();
            lblWait = new Label();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataSet11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSet14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSet12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSet15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSet13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataSet16).BeginInit();
            SuspendLayout();
            // 
            // lblSubCategory
            // 
            lblSubCategory.AutoSize = true;
            lblSubCategory.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold,
                GraphicsUnit.Point, 0);
            lblSubCategory.Location = new Point(19, 16);
            lblSubCategory.Name = "lblSubCategory";
            lblSubCategory.Size = new Size(123, 20);
            lblSubCategory.TabIndex = 3;
            lblSubCategory.Text = "Sub Category ";
            // 
            // lstCategory
            // 
            lstCategory.FormattingEnabled = true;
            lstCategory.ItemHeight = 16;
            lstCategory.Location = new Point(19, 47);
            lstCategory.Margin = new Padding(3, 2, 3, 2);
            lstCategory.Name = "lstCategory";
            lstCategory.Size = new Size(167, 180);
            lstCategory.TabIndex = 0;
            lstCategory.SelectedIndexChanged += lstCategory_SelectedIndexChanged;
            // 
            // lblSelectCategory
            // 
            lblSelectCategory.AutoSize = true;
            lblSelectCategory.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold,
                GraphicsUnit.Point, 0);
            lblSelectCategory.Location = new Point(23, 10);
            lblSelectCategory.Name = "lblSelectCategory";
            lblSelectCategory.Size = new Size(142, 20);
            lblSelectCategory.TabIndex = 1;
            lblSelectCategory.Text = "Select Category ";
            // 
            // btnBrowse
            // 
            btnBrowse.BackColor = SystemColors.Control;
            btnBrowse.Font = new Font("Microsoft Sans Serif",
                8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnBrowse.Location = new Point(409, 106);
            btnBrowse.Margin = new Padding(3, 2, 3, 2);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(217, 27);
            btnBrowse.TabIndex = 29;
            btnBrowse.Text = "Browse from your computer";
            btnBrowse.UseVisualStyleBackColor = false;
            btnBrowse.Click += btnBrowse_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = SystemColors.Control;
            btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(480, 415);
            btnCancel.Margin = new Padding(3, 2, 3, 2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 27);
            btnCancel.TabIndex = 28;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Control;
            panel1.Controls.Add(lblSelectCategory);
            panel1.Controls.Add(lstCategory);
            panel1.Location = new Point(15, 17);
            panel1.Margin = new Padding(3, 2, 3, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(213, 245);
            panel1.TabIndex = 22;
            // 
            // btnAddArticle
            // 
            btnAddArticle.BackColor = SystemColors.Control;
            btnAddArticle.Font = new Font("Microsoft Sans Serif", 8.25f,
                FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAddArticle.Location = new Point(259, 415);
            btnAddArticle.Margin = new Padding(3, 2, 3, 2);
            btnAddArticle.Name = "btnAddArticle";
            btnAddArticle.Size = new Size(195, 27);
            btnAddArticle.TabIndex = 27;
            btnAddArticle.Text = "Add article into the system ";
            btnAddArticle.UseVisualStyleBackColor = false;
            btnAddArticle.Click += btnAddArticle_Click;
            // 
            // lblDragandDrop
            // 
            lblDragandDrop.AutoSize = true;
            lblDragandDrop.BackColor = Color.Transparent;
            lblDragandDrop.Font = new Font("Microsoft Sans Serif", 9.5f,
                FontStyle.Bold,
                GraphicsUnit.Point, 0);
            lblDragandDrop.Location = new Point(257, 202);
            lblDragandDrop.Name = "lblDragandDrop";
            lblDragandDrop.Size = new Size(143, 20);
            lblDragandDrop.TabIndex = 26;
            lblDragandDrop.Text = "The Article Files:";
            // 
            // lstSubcategory
            // 
            lstSubcategory.FormattingEnabled = true;
            lstSubcategory.ItemHeight = 16;
            lstSubcategory.Location = new Point(16, 49);
            lstSubcategory.Margin = new Padding(3, 2, 3, 2);
            lstSubcategory.Name = "lstSubcategory";
            lstSubcategory.Size = new Size(167, 84);
            lstSubcategory.TabIndex = 2;
            // 
            // txtLocateFolder
            // 
            txtLocateFolder.Location = new Point(259, 64);
            txtLocateFolder.Margin = new Padding(3, 2, 3, 2);
            txtLocateFolder.Name = "txtLocateFolder";
            txtLocateFolder.Size = new Size(369, 22);
            txtLocateFolder.TabIndex = 25;
            // 
            // lblLocateFolder
            // 
            lblLocateFolder.AutoSize = true;
            lblLocateFolder.BackColor = Color.Transparent;
            lblLocateFolder.Font = new Font("Microsoft Sans Serif", 9.5f,
                FontStyle.Bold,
                GraphicsUnit.Point, 0);
            lblLocateFolder.Location = new Point(261, 27);
            lblLocateFolder.Name = "lblLocateFolder";
            lblLocateFolder.Size = new Size(176, 20);
            lblLocateFolder.TabIndex = 24;
            lblLocateFolder.Text = "Locate Article Folder";
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.Control;
            panel2.Controls.Add(lblSubCategory);
            panel2.Controls.Add(lstSubcategory);
            panel2.Location = new Point(19, 292);
            panel2.Margin = new Padding(3, 2, 3, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(208, 156);
            panel2.TabIndex = 23;
            // 
            // dataSet11
            // 
            dataSet11.DataSetName = "PLRDbDataSet";
            dataSet11.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet14
            // 
            dataSet14.DataSetName = "PLRDbDataSet";
            dataSet14.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet12
            // 
            dataSet12.DataSetName = "PLRDbDataSet";
            dataSet12.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet15
            // 
            dataSet15.DataSetName = "PLRDbDataSet";
            dataSet15.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet13
            // 
            dataSet13.DataSetName = "PLRDbDataSet";
            dataSet13.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet16
            // 
            dataSet16.DataSetName = "PLRDbDataSet";
            dataSet16.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.DeleteCommand = oleDbDeleteCommand1;
            oleDbDataAdapter1.InsertCommand = oleDbInsertCommand1;
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[]
            {
                new System.Data.Common.DataTableMapping("Table", "Category",
                    new System.Data.Common.DataColumnMapping[]
                    {
                        new System.Data.Common.DataColumnMapping("Category", "Category"),
                        new System.Data.Common.DataColumnMapping("ID", "ID")
                    })
            });
            oleDbDataAdapter1.UpdateCommand = oleDbUpdateCommand1;
            // 
            // oleDbDeleteCommand1
            // 
            oleDbDeleteCommand1.CommandText =
                "DELETE FROM `Category` WHERE (((? = 1 AND `Category` IS NULL) OR (`Category` = ?)) AND (`ID` = ?))";
            oleDbDeleteCommand1.Connection = oleDbConnection1;
            oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[]
            {
                new System.Data.OleDb.OleDbParameter("IsNull_Category", System.Data.OleDb.OleDbType.Integer, 0,
                    ParameterDirection.Input, 0, 0, "Category", DataRowVersion.Original, true, null),
                new System.Data.OleDb.OleDbParameter("Original_Category", System.Data.OleDb.OleDbType.VarWChar, 0,
                    ParameterDirection.Input, false, 0, 0, "Category", DataRowVersion.Original, null),
                new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0,
                    ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null)
            });
            // 
            // oleDbConnection1
            // 
            oleDbConnection1.ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet OLEDB:Database Password=<db-password>;";
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText = "INSERT INTO `Category` (`Category`) VALUES (?)";
            oleDbInsertCommand1.Connection = oleDbConnection1;
            oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[]
            {
                new System.Data.OleDb.OleDbParameter("Category", System.Data.OleDb.OleDbType.VarWChar, 0, "Category")
            });
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT Category, ID FROM Category";
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // oleDbUpdateCommand1
            // 
            oleDbUpdateCommand1.CommandText =
                "UPDATE `Category` SET `Category` = ? WHERE (((? = 1 AND `Category` IS NULL) OR (`Category` = ?)) AND (`ID` = ?))";
            oleDbUpdateCommand1.Connection = oleDbConnection1;
            oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[]
            {
                new System.Data.OleDb.OleDbParameter("Category", System.Data.OleDb.OleDbType.VarWChar, 0, "Category"),
                new System.Data.OleDb.OleDbParameter("IsNull_Category", System.Data.OleDb.OleDbType.Integer, 0,
                    ParameterDirection.Input, 0, 0, "Category", DataRowVersion.Original, true, null),
                new System.Data.OleDb.OleDbParameter("Original_Category", System.Data.OleDb.OleDbType.VarWChar, 0,
                    ParameterDirection.Input, false, 0, 0, "Category", DataRowVersion.Original, null),
                new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0,
                    ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null)
            });
            // 
            // txtArticleContent
            // 
            txtArticleContent.AcceptsReturn = true;
            txtArticleContent.AcceptsTab = true;
            txtArticleContent.AllowDrop = true;
            txtArticleContent.Location = new Point(261, 241);
            txtArticleContent.Margin = new Padding(3, 2, 3, 2);
            txtArticleContent.Multiline = true;
            txtArticleContent.Name = "txtArticleContent";
            txtArticleContent.Size = new Size(393, 148);
            txtArticleContent.TabIndex = 33;
            txtArticleContent.DragDrop += txtArticleContent_DragDrop;
            txtArticleContent.DragOver += txtArticleContent_DragOver;
            // 
            // richcontent
            // 
            richcontent.Location = new Point(499, 150);
            richcontent.Margin = new Padding(4);
            richcontent.Name = "richcontent";
            richcontent.Size = new Size(155, 36);
            richcontent.TabIndex = 34;
            richcontent.Text = "";
            richcontent.Visible = false;
            // 
            // lblWait
            // 
            lblWait.AutoSize = true;
            lblWait.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold,
                GraphicsUnit.Point, 0);
            lblWait.ForeColor = Color.Red;
            lblWait.Location = new Point(259, 462);
            lblWait.Name = "lblWait";
            lblWait.Size = new Size(322, 17);
            lblWait.TabIndex = 35;
            lblWait.Text = "Please wait while document is processing...";
            lblWait.Visible = false;
            // 
            // AddBulkArticle
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(708, 495);
            Controls.Add(lblWait);
            Controls.Add(richcontent);
            Controls.Add(txtArticleContent);
            Controls.Add(btnBrowse);
            Controls.Add(btnCancel);
            Controls.Add(panel1);
            Controls.Add(btnAddArticle);
            Controls.Add(lblDragandDrop);
            Controls.Add(txtLocateFolder);
            Controls.Add(lblLocateFolder);
            Controls.Add(panel2);
            Margin = new Padding(3, 2, 3, 2);
            Name = "AddBulkArticle";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AddBulkArticle";
            FormClosing += AddBulkArticle_FormClosing;
            Load += AddBulkArticle_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataSet11).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSet14).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSet12).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSet15).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSet13).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataSet16).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Returns the text after the last folder separator, '\\' or '/': "C:\\docs\\a.txt" gives
        /// "a.txt". A path ending in a separator gives "".
        /// </summary>
        public string getFilename(string path)
        {
            return path.Split('\\', '/').Last();
        }

        public AddBulkArticle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the main screen so it can be refreshed when this form closes.
        /// </summary>
        public AddBulkArticle(MainScreen MainScreen)
        {
            InitializeComponent();
            _MainScreen = MainScreen;
        }

        private void AddBulkArticle_Load(object sender, EventArgs e)
        {
            // The dialog style is applied at load time, overriding the designer's sizable border.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            try
            {
                // Passing 0 only tests the rows already stored, so the form still opens at exactly
                // 2000 articles and closes only above that.
                if (CheckArticleCount(0))
                {
                    MyMessageBox.Show("You cannot import more than 2000 articles",
                        "Content Pressor - Add Bulk Articles");
                    Close();
                }
                else
                {
                    // The count query has just replaced the command text, so the category query
                    // must be set again here.
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Category";
                    oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                    // Cleared because this method runs again after every import; without it the
                    // fill would add the categories a second time.
                    dataSet11.Clear();
                    oleDbDataAdapter1.Fill(dataSet11.Tables["Category"]);
                    // Binding can raise SelectedIndexChanged before ValueMember is set, while
                    // SelectedValue is still the row view object; the change handler screens that
                    // case out.
                    lstCategory.DataSource = dataSet11.Tables["Category"];
                    lstCategory.DisplayMember = "Category";
                    lstCategory.ValueMember = "Category";
                    // Windows selects the first item of a newly bound list; Mono's ListBox leaves it
                    // unselected, so the first item is selected here.
                    if (lstCategory.Items.Count > 0) lstCategory.SelectedIndex = 0;
                    if (lstCategory.SelectedValue != null)
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category=?";
                        oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                        oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("Category",
                            lstCategory.SelectedValue.ToString());
                        dataSet12.Clear();
                        oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);
                        lstSubcategory.DataSource = dataSet12.Tables["SubCategory"];
                        lstSubcategory.DisplayMember = "SubCategory";
                        lstSubcategory.ValueMember = "SubCategory";
                    }
                }
            }
            catch (System.Data.OleDb.OleDbException)
            {
            }
        }

        /// <summary>
        /// Returns true when the stored article count plus newArticleCount is over 2000. A total of
        /// exactly 2000 passes. Replaces dsArticleCount and rewrites the shared adapter's
        /// SelectCommand, so callers must set their own command text again afterwards.
        /// </summary>
        private bool CheckArticleCount(int newArticleCount)
        {
            var result = false;
            dsArticleCount = new PLRDbDataSet();
            oleDbDataAdapter1.SelectCommand.CommandText = "SELECT ID FROM Articles";
            oleDbDataAdapter1.SelectCommand.Parameters.Clear();
            // Counts by fetching every ID row; for example 1990 stored plus 15 new gives 2005,
            // which is over 2000 and returns true.
            oleDbDataAdapter1.Fill(dsArticleCount.Tables["Articles"]);
            var num = dsArticleCount.Tables["Articles"].Rows.Count;
            num += newArticleCount;
            if (num > 2000) result = true;
            return result;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category=?";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("Category",
                    lstCategory.SelectedValue.ToString());
                // Before ValueMember is set, SelectedValue is a DataRowView whose ToString is its
                // type name, so the subcategory fill is skipped for that value.
                if (lstCategory.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);
                    lstSubcategory.DataSource = dataSet12.Tables["SubCategory"];
                    lstSubcategory.DisplayMember = "SubCategory";
                }

                // Leaves no subcategory chosen, so an import without a click stores "None" as the
                // subcategory.
                lstSubcategory.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                var errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                var folderBrowserDialog = new FolderBrowserDialog();
                // A cancelled dialog keeps the folder already chosen.
                if (folderBrowserDialog.ShowDialog() != DialogResult.OK) return;
                // Only the last folder name is shown, e.g. "C:\\docs\\cats" shows "cats"; the full
                // path is kept in FolderPath.
                txtLocateFolder.Text = getFilename(folderBrowserDialog.SelectedPath);
                Category = getFilename(folderBrowserDialog.SelectedPath);
                FolderPath = folderBrowserDialog.SelectedPath;
            }
            catch (Exception ex)
            {
                var errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }


        /// <summary>
        /// Null or "" gives the text "NULL"; otherwise the value is trimmed and each single quote
        /// doubled, so " it's " gives "it''s".
        /// </summary>
        public string sqlString(string x)
        {
            string result;

            if (x == "")
            {
                result = "NULL";
            }
            else if (string.IsNullOrEmpty(x))
            {
                result = "NULL";
            }
            else
            {
                x = x.Trim();
                x = x.Replace("'", "''");
                result = x;
            }

            return result;
        }

        /// <summary>
        /// Like sqlString but without quote doubling, as its result goes through OleDb parameters;
        /// an empty value is stored as the four-letter text "NULL", not as a database null.
        /// </summary>
        private string parameterString(string x)
        {
            if (string.IsNullOrEmpty(x)) return "NULL";
            return x.Trim();
        }

        /// <summary>
        /// Text after the last dot: "a.b.docx" gives "docx" and a name without a dot gives the
        /// whole name; callers compare it case-sensitively, so "DOC" does not match.
        /// </summary>
        public string checkFileExt(string fileName)
        {
            return fileName.Split('.').Last();
        }

        /// <summary>
        /// Text before the first dot: "a.b.docx" gives "a".
        /// </summary>
        public string getFileWithoutExt(string fileName)
        {
            return fileName.Split('.')[0];
        }

        /// <summary>
        /// Starts a new Word instance for each call, opens the source document and saves the active
        /// document as RTF at dest; the finally block quits that instance on success and on
        /// failure.
        /// </summary>
        private void Word_To_RTF(string src, string dest)
        {
            var wordApplication = new Word.Application();
            object sourceFile = src;
            object destFile = dest;
            object missing = Type.Missing;
            try
            {
                object readWrite = FileAccess.ReadWrite;
                object missingValue = Missing.Value;
                wordApplication.Documents.Open(ref sourceFile, ref missing, ref readWrite, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missingValue);
                object rtfFormat = Word.WdSaveFormat.wdFormatRTF;
                wordApplication.ActiveDocument.SaveAs(ref destFile, ref rtfFormat, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                    ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }
            catch (Exception ex)
            {
                var errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
                // The caller must not load an RTF left by an earlier file, so it fails too.
                throw;
            }
            finally
            {
                ((Word._Application)wordApplication).Quit(ref missing, ref missing, ref missing);
            }
        }

        private void btnAddArticle_Click(object sender, EventArgs e)
        {
            try
            {
                // Base folder; the category folder below it is "Articles" plus the selected
                // category value, and it must already exist for File.Copy to succeed.
                var path = "C:\\\\PLR";
                var categoryFolder = Path.Combine(path, "Articles\\" + lstCategory.SelectedValue.ToString());
                var title = "";
                var addedCount = 0;
                // A dropped file instead of a folder makes this throw, and the outer catch matches
                // that message text to show the folder hint.
                var files = Directory.GetFiles(FolderPath);
                // The cap counts every file in the folder, not just the eligible ones: with 1995
                // stored and 10 files of which 3 are .txt, the import is refused.
                if (CheckArticleCount(files.Length))
                {
                    MyMessageBox.Show("You cannot import more than 2000 articles",
                        "Content Pressor - Add Bulk Articles");
                    Close();
                    return;
                }

                // Set when any file is rejected or fails, and chooses the wording of the closing
                // message.
                var hasSkipped = false;
                for (var i = 0; i < files.Length; i++)
                {
                    try
                    {
                        try
                        {
                            var fileName = getFilename(files[i]);
                            var extension = checkFileExt(fileName);
                            title = getFileWithoutExt(fileName);
                            // Titles with a single quote, comma or double quote are rejected one
                            // by one with a message; the rest of the loop goes on.
                            if (title.Contains("'") || title.Contains(",") || title.Contains("\""))
                            {
                                MyMessageBox.Show(
                                    "One of the Article title have characters like ',' , ' ' ', ' '\" ' ",
                                    "Content Pressor - Add Bulk Articles");
                                hasSkipped = true;
                            }
                            else if (extension == "txt" || extension == "doc" || extension == "docx")
                            {
                                var subCategory = "None";
                                // No selected subcategory gives "None".
                                if (lstSubcategory.SelectedValue != null)
                                    subCategory = lstSubcategory.SelectedValue.ToString();
                                // The copy runs before the text is read and the row inserted, so a
                                // name already in the category folder throws here and that file is
                                // neither converted nor inserted.
                                File.Copy(files[i], categoryFolder + "\\" + fileName);
                                if (extension == "txt")
                                {
                                    richcontent.LoadFile(files[i],
                                        RichTextBoxStreamType.PlainText);
                                }
                                else
                                {
                                    // One fixed temporary path, overwritten for each Word file.
                                    var rtfFile = "c:\\\\temp.rtf";
                                    // Conversion errors are rethrown into the per-file catch, so a
                                    // failed document is reported and skipped.
                                    Word_To_RTF(files[i], rtfFile);
                                    var waitCount = 0;
                                    lblWait.Visible = true;
                                    // 60 passes of 100 ms pause about six seconds per Word file
                                    // while pumping messages, so the wait label repaints.
                                    while (waitCount < 60)
                                    {
                                        lblWait.Visible = true;
                                        Application.DoEvents();
                                        Thread.Sleep(100);
                                        waitCount++;
                                    }

                                    richcontent.LoadFile(rtfFile,
                                        RichTextBoxStreamType.RichText);
                                }

                                // OleDb binds "?" placeholders by position, so the order of the
                                // AddWithValue calls below must match the column list.
                                oleDbInsertCommand1.CommandText =
                                    "INSERT INTO Articles (Category,SubCategory,Title,Description,LastModifiedDate) VALUES (?,?,?,?,?)";
                                oleDbInsertCommand1.Parameters.Clear();
                                oleDbInsertCommand1.Parameters.AddWithValue("Category",
                                    lstCategory.SelectedValue.ToString());
                                oleDbInsertCommand1.Parameters.AddWithValue("SubCategory", parameterString(subCategory));
                                oleDbInsertCommand1.Parameters.AddWithValue("Title", parameterString(title));
                                oleDbInsertCommand1.Parameters.AddWithValue("Description",
                                    parameterString(richcontent.Text));
                                // The date is stored as a short date string in the current
                                // culture.
                                oleDbInsertCommand1.Parameters.AddWithValue("LastModifiedDate",
                                    DateTime.Now.ToShortDateString());
                                oleDbInsertCommand1.Connection = oleDbConnection1;
                                // Opened once per file and closed in the finally block below.
                                oleDbInsertCommand1.Connection.Open();
                                oleDbInsertCommand1.ExecuteNonQuery();
                                addedCount++;
                            }
                        }
                        catch (Exception ex)
                        {
                            MyMessageBox.Show(title + " article is not added successfully, Please check the error log",
                                "Content Pressor - Add Bulk Articles");
                            hasSkipped = true;
                            var errorLog = new ErrorLog();
                            errorLog.LogError(ex.ToString());
                        }
                    }
                    finally
                    {
                        // Runs for every file, skipped or failed ones too, so the connection is
                        // closed and the file list and folder box are cleared after the first
                        // file.
                        lblWait.Visible = false;
                        oleDbInsertCommand1.Connection.Close();
                        txtLocateFolder.Text = "";
                        txtArticleContent.Text = "";
                    }
                }

                // Nothing is shown when no file was added.
                if (addedCount > 0)
                {
                    if (hasSkipped)
                        MyMessageBox.Show("Remaining Articles added successfully",
                            "Content Pressor - Add Bulk Articles");
                    else
                        MyMessageBox.Show("Articles added successfully", "Content Pressor - Add Bulk Articles");
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("The directory name is invalid."))
                    MyMessageBox.Show("Please drag the folder into the box, files are not allowed ",
                        "Content Pressor - Add Bulk Articles");
                else
                    MyMessageBox.Show("Error while operation. Please check for selected parameters",
                        "Content Pressor - Add Bulk Articles");
                var errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }

            // Runs after success and after failure: it checks the cap again and rebinds both
            // lists, which resets the category selection.
            AddBulkArticle_Load(sender, e);
        }

        private void txtArticleContent_DragOver(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; other data keeps the default none, so the drop
            // is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void txtArticleContent_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Only the first dropped path is used; more paths are ignored.
                    var droppedPaths = (string[])e.Data.GetData(DataFormats.FileDrop);
                    txtLocateFolder.Text = getFilename(droppedPaths[0]);
                    FolderPath = droppedPaths[0];
                    var files = Directory.GetFiles(FolderPath);
                    var articleCount = 0;
                    for (var i = 0; i < files.Length; i++)
                    {
                        var fileName = getFilename(files[i]);
                        var extension = checkFileExt(fileName);
                        if (extension == "txt" || extension == "doc" || extension == "docx")
                        {
                            // Appends rather than replaces, so a second drop adds its names to the
                            // earlier list until an import clears the box.
                            txtArticleContent.Text = txtArticleContent.Text + getFilename(files[i]) +
                                                     Environment.NewLine;
                            articleCount++;
                        }
                    }

                    if (articleCount == 0)
                        MyMessageBox.Show("Doc and Txt files not available to add",
                            "Content Pressor - Add Bulk Articles");
                }
            }
            catch (Exception ex)
            {
                var errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Refreshes the main screen on every close, including one started from the load or add
        /// handlers.
        /// </summary>
        private void AddBulkArticle_FormClosing(object sender, FormClosingEventArgs e)
        {
            _MainScreen.PerformRefresh(sender, e);
        }
    }
}
