/*
 * Adds one typed article. Load refuses to open the form once the article limit is passed, then
 * fills the category list and, through the selection handler, the chosen category's subcategories.
 * The add button checks the title and content, builds the file path from category and title,
 * refuses an existing file, rechecks the limit for one more article, writes the file and then
 * inserts the Articles row. The category, subcategory and count queries all share one adapter's
 * select command, so each use first resets its text and parameters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PLR_Manager.Data;

namespace PLR_Manager
{
    /// <summary>
    /// Adds one article, typed in, under the chosen category and subcategory: its text goes to
    /// &lt;title&gt;.txt in the category folder and into an Articles row.
    /// </summary>
    public class frmAddSingleArticle : Form
    {
        private Label lblSelectCategory;
        private ListBox lstCategory;
        private Label lblSubCategory;
        private ListBox lstSubcategory;
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblContent;
        private TextBox txtArticleContent;
        private Button btnAddArticle;
        private Button btnCancel;
        /// <summary>
        /// Categories live in a set of their own because DataSet.Clear empties every table of a
        /// set, so refilling the subcategories cannot wipe this list.
        /// </summary>
        private PLRDbDataSet dataSet11;
        private PLRDbDataSet dataSet12;
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private MainScreen _MainScreen;
        private PLRDbDataSet dsArticleCount;

        private void InitializeComponent()
        {
            lblSelectCategory = new Label();
            lstCategory = new ListBox();
            lblSubCategory = new Label();
            lstSubcategory = new ListBox();
            lblTitle = new Label();
            txtTitle = new TextBox();
            lblContent = new Label();
            txtArticleContent = new TextBox();
            btnAddArticle = new Button();
            btnCancel = new Button();
            dataSet11 = new PLRDbDataSet();
            dataSet12 = new PLRDbDataSet();
            oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            SuspendLayout();
            // 
            // lblSelectCategory
            // 
            lblSelectCategory.AutoSize = true;
            lblSelectCategory.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSelectCategory.Location = new Point(19, 16);
            lblSelectCategory.Name = "lblSelectCategory";
            lblSelectCategory.Size = new Size(123, 16);
            lblSelectCategory.TabIndex = 0;
            lblSelectCategory.Text = "Select Category ";
            // 
            // lstCategory
            // 
            lstCategory.FormattingEnabled = true;
            lstCategory.Location = new Point(19, 42);
            lstCategory.Name = "lstCategory";
            lstCategory.Size = new Size(180, 186);
            lstCategory.TabIndex = 1;
            lstCategory.SelectedIndexChanged += lstCategory_SelectedIndexChanged;
            // 
            // lblSubCategory
            // 
            lblSubCategory.AutoSize = true;
            lblSubCategory.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSubCategory.Location = new Point(19, 244);
            lblSubCategory.Name = "lblSubCategory";
            lblSubCategory.Size = new Size(123, 16);
            lblSubCategory.TabIndex = 2;
            lblSubCategory.Text = "Sub Category ";
            // 
            // lstSubcategory
            // 
            lstSubcategory.FormattingEnabled = true;
            lstSubcategory.Location = new Point(19, 270);
            lstSubcategory.Name = "lstSubcategory";
            lstSubcategory.Size = new Size(180, 134);
            lstSubcategory.TabIndex = 3;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(230, 16);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(87, 16);
            lblTitle.TabIndex = 4;
            lblTitle.Text = "Article Title";
            // 
            // txtTitle
            // 
            txtTitle.Location = new Point(233, 42);
            txtTitle.Name = "txtTitle";
            txtTitle.Size = new Size(360, 20);
            txtTitle.TabIndex = 5;
            // 
            // lblContent
            // 
            lblContent.AutoSize = true;
            lblContent.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblContent.Location = new Point(230, 80);
            lblContent.Name = "lblContent";
            lblContent.Size = new Size(108, 16);
            lblContent.TabIndex = 6;
            lblContent.Text = "Article Content";
            // 
            // txtArticleContent
            // 
            txtArticleContent.AcceptsReturn = true;
            txtArticleContent.AcceptsTab = true;
            txtArticleContent.Location = new Point(233, 106);
            txtArticleContent.Multiline = true;
            txtArticleContent.Name = "txtArticleContent";
            txtArticleContent.ScrollBars = ScrollBars.Vertical;
            txtArticleContent.Size = new Size(360, 298);
            txtArticleContent.TabIndex = 7;
            // 
            // btnAddArticle
            // 
            btnAddArticle.Location = new Point(233, 420);
            btnAddArticle.Name = "btnAddArticle";
            btnAddArticle.Size = new Size(195, 27);
            btnAddArticle.TabIndex = 8;
            btnAddArticle.Text = "Add article into the system ";
            btnAddArticle.UseVisualStyleBackColor = true;
            btnAddArticle.Click += btnAddArticle_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(498, 420);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 27);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.InsertCommand = oleDbInsertCommand1;
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            // 
            // oleDbConnection1
            // 
            oleDbConnection1.ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            // 
            // oleDbInsertCommand1
            // 
            oleDbInsertCommand1.CommandText =
                "INSERT INTO Articles (Category,SubCategory,Title,Description,LastModifiedDate) VALUES (?,?,?,?,?)";
            oleDbInsertCommand1.Connection = oleDbConnection1;
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT * FROM Category";
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // frmAddSingleArticle
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(620, 465);
            Controls.Add(lblSelectCategory);
            Controls.Add(lstCategory);
            Controls.Add(lblSubCategory);
            Controls.Add(lstSubcategory);
            Controls.Add(lblTitle);
            Controls.Add(txtTitle);
            Controls.Add(lblContent);
            Controls.Add(txtArticleContent);
            Controls.Add(btnAddArticle);
            Controls.Add(btnCancel);
            Name = "frmAddSingleArticle";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Add Single Article";
            FormClosing += frmAddSingleArticle_FormClosing;
            Load += frmAddSingleArticle_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        public frmAddSingleArticle(MainScreen MainScreen)
        {
            InitializeComponent();
            _MainScreen = MainScreen;
        }

        private void frmAddSingleArticle_Load(object sender, EventArgs e)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            try
            {
                // The library keeps at most 2000 articles, as the bulk import does.
                if (CheckArticleCount(0))
                {
                    MyMessageBox.Show("You cannot import more than 2000 articles", "Add Single Article");
                    Close();
                    return;
                }

                // The count check left the select command on the Articles query, so it is set back
                // before the categories are filled.
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Category";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                dataSet11.Clear();
                oleDbDataAdapter1.Fill(dataSet11.Tables["Category"]);
                lstCategory.DataSource = dataSet11.Tables["Category"];
                lstCategory.DisplayMember = "Category";
                lstCategory.ValueMember = "Category";
                // With no categories nothing is selected; the handler then sees a null
                // SelectedValue and loads no subcategories.
                if (lstCategory.Items.Count > 0) lstCategory.SelectedIndex = 0;
                // Called directly because binding may already have selected index 0, and setting
                // it again raises no change event, which would leave the subcategory list empty.
                lstCategory_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when the stored article count plus newArticleCount is over 2000.
        /// </summary>
        private bool CheckArticleCount(int newArticleCount)
        {
            // Counts by loading every ID into a fresh set. With 2000 rows stored, the load check
            // (2000 + 0) passes but an add (2000 + 1 = 2001) is refused; with 1999 stored, one
            // more makes 2000 and is allowed.
            dsArticleCount = new PLRDbDataSet();
            oleDbDataAdapter1.SelectCommand.CommandText = "SELECT ID FROM Articles";
            oleDbDataAdapter1.SelectCommand.Parameters.Clear();
            oleDbDataAdapter1.Fill(dsArticleCount.Tables["Articles"]);
            return dsArticleCount.Tables["Articles"].Rows.Count + newArticleCount > 2000;
        }

        private void lstCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the moments while binding when SelectedValue is still the row itself.
                if (lstCategory.SelectedValue != null && lstCategory.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category=?";
                    oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                    oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("Category", lstCategory.SelectedValue.ToString());
                    // Fill appends to any rows already present, so the set is cleared first.
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);
                    lstSubcategory.DataSource = dataSet12.Tables["SubCategory"];
                    lstSubcategory.DisplayMember = "SubCategory";
                    lstSubcategory.ValueMember = "SubCategory";
                    // No subcategory is preselected, so adding without a pick stores "None".
                    lstSubcategory.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void btnAddArticle_Click(object sender, EventArgs e)
        {
            try
            {
                string title = txtTitle.Text.Trim();
                // The content is tested trimmed, but the untrimmed text is what gets written and
                // stored.
                if (title == "" || txtArticleContent.Text.Trim() == "")
                {
                    MyMessageBox.Show("Please enter the article title and content", "Add Single Article");
                    return;
                }

                if (title.Contains("'") || title.Contains(",") || title.Contains("\""))
                {
                    MyMessageBox.Show("One of the Article title have characters like ',' , ' ' ', ' '\" ' ", "Add Single Article");
                    return;
                }

                // With no categories SelectedValue is null, so this line throws and the catch
                // shows the error message.
                string category = lstCategory.SelectedValue.ToString();
                // For category Health and title Sleep Tips the path ends in Articles\Health\Sleep
                // Tips.txt; an existing file, not a database row, is what marks a duplicate.
                string file = Path.Combine("C:\\\\PLR", "Articles") + "\\" + category + "\\" + title + ".txt";
                if (File.Exists(file))
                {
                    MyMessageBox.Show("The article " + title + " already exists in the category " + category, "Add Single Article");
                    return;
                }

                // Checked again with one more article, since this form may already have added
                // articles after Load.
                if (CheckArticleCount(1))
                {
                    MyMessageBox.Show("You cannot import more than 2000 articles", "Add Single Article");
                    Close();
                    return;
                }

                // Stored when no subcategory is selected or the category has none.
                string subCategory = "None";
                if (lstSubcategory.SelectedValue != null)
                {
                    subCategory = lstSubcategory.SelectedValue.ToString();
                }

                // The file is written before the row; if the insert then throws, the file stays,
                // and a repeat with the same title stops at the existence check.
                File.WriteAllText(file, txtArticleContent.Text);

                // The insert command is reused on every click, so old values are cleared; the five
                // values bind by position to the ? markers in column order.
                oleDbInsertCommand1.Parameters.Clear();
                oleDbInsertCommand1.Parameters.AddWithValue("Category", category);
                oleDbInsertCommand1.Parameters.AddWithValue("SubCategory", subCategory);
                oleDbInsertCommand1.Parameters.AddWithValue("Title", title);
                oleDbInsertCommand1.Parameters.AddWithValue("Description", txtArticleContent.Text);
                // The date is stored as text in the current culture's short date format.
                oleDbInsertCommand1.Parameters.AddWithValue("LastModifiedDate", DateTime.Now.ToShortDateString());
                oleDbConnection1.Open();
                oleDbInsertCommand1.ExecuteNonQuery();
                oleDbConnection1.Close();

                MyMessageBox.Show("Article added successfully", "Add Single Article");
                // Only the text boxes are reset, so the category and subcategory stay chosen for
                // the next article.
                txtTitle.Text = "";
                txtArticleContent.Text = "";
            }
            catch (Exception ex)
            {
                // Releases the connection if the insert threw after Open; closing a connection
                // that is already closed does nothing.
                oleDbConnection1.Close();
                MyMessageBox.Show("Error while adding the article, Please check the error log", "Add Single Article");
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAddSingleArticle_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel and both limit closes, so the main screen
            // refreshes each time.
            _MainScreen.PerformRefresh(sender, e);
        }
    }
}
