/*
 * Maintains categories and subcategories. Load fills the category list, selects its first entry
 * and calls the selection handler, which loads that category's subcategories into a second set.
 * The add and delete buttons run single statements through Execute, which opens and closes the
 * shared connection around each one, then reload whichever list changed. Adding a category also
 * creates its folder under the article root. Deleting a category or subcategory first asks for
 * confirmation, then refuses while any Articles row still names it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PLR_Manager.Data;

namespace PLR_Manager
{
    /// <summary>
    /// Keeps the Category and SubCategory tables: adds a category with its folder under the
    /// article root, adds a subcategory under the selected category, and deletes either while it
    /// holds no articles.
    /// </summary>
    public class frmManageCategory : Form
    {
        private Label lblCategory;
        private ListBox lstCategory;
        private TextBox txtCategory;
        private Button btnAddCategory;
        private Button btnDeleteCategory;
        private Label lblSubCategory;
        private ListBox lstSubCategory;
        private TextBox txtSubCategory;
        private Button btnAddSubCategory;
        private Button btnDeleteSubCategory;
        /// <summary>
        /// Categories live in a set of their own because DataSet.Clear empties all of a set's
        /// tables, and the subcategory refill must not wipe this list.
        /// </summary>
        private PLRDbDataSet dataSet11;
        private PLRDbDataSet dataSet12;
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private MainScreen _MainScreen;

        private void InitializeComponent()
        {
            lblCategory = new Label();
            lstCategory = new ListBox();
            txtCategory = new TextBox();
            btnAddCategory = new Button();
            btnDeleteCategory = new Button();
            lblSubCategory = new Label();
            lstSubCategory = new ListBox();
            txtSubCategory = new TextBox();
            btnAddSubCategory = new Button();
            btnDeleteSubCategory = new Button();
            dataSet11 = new PLRDbDataSet();
            dataSet12 = new PLRDbDataSet();
            oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            SuspendLayout();
            // 
            // lblCategory
            // 
            lblCategory.AutoSize = true;
            lblCategory.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCategory.Location = new Point(19, 16);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new Size(83, 16);
            lblCategory.TabIndex = 0;
            lblCategory.Text = "Categories";
            // 
            // lstCategory
            // 
            lstCategory.FormattingEnabled = true;
            lstCategory.Location = new Point(19, 42);
            lstCategory.Name = "lstCategory";
            lstCategory.Size = new Size(200, 212);
            lstCategory.TabIndex = 1;
            lstCategory.SelectedIndexChanged += lstCategory_SelectedIndexChanged;
            // 
            // txtCategory
            // 
            txtCategory.Location = new Point(19, 266);
            txtCategory.Name = "txtCategory";
            txtCategory.Size = new Size(200, 20);
            txtCategory.TabIndex = 2;
            // 
            // btnAddCategory
            // 
            btnAddCategory.Location = new Point(19, 296);
            btnAddCategory.Name = "btnAddCategory";
            btnAddCategory.Size = new Size(95, 27);
            btnAddCategory.TabIndex = 3;
            btnAddCategory.Text = "Add Category";
            btnAddCategory.UseVisualStyleBackColor = true;
            btnAddCategory.Click += btnAddCategory_Click;
            // 
            // btnDeleteCategory
            // 
            btnDeleteCategory.Location = new Point(124, 296);
            btnDeleteCategory.Name = "btnDeleteCategory";
            btnDeleteCategory.Size = new Size(95, 27);
            btnDeleteCategory.TabIndex = 4;
            btnDeleteCategory.Text = "Delete Category";
            btnDeleteCategory.UseVisualStyleBackColor = true;
            btnDeleteCategory.Click += btnDeleteCategory_Click;
            // 
            // lblSubCategory
            // 
            lblSubCategory.AutoSize = true;
            lblSubCategory.Font = new Font("Microsoft Sans Serif", 9.5f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSubCategory.Location = new Point(250, 16);
            lblSubCategory.Name = "lblSubCategory";
            lblSubCategory.Size = new Size(115, 16);
            lblSubCategory.TabIndex = 5;
            lblSubCategory.Text = "Sub Categories";
            // 
            // lstSubCategory
            // 
            lstSubCategory.FormattingEnabled = true;
            lstSubCategory.Location = new Point(250, 42);
            lstSubCategory.Name = "lstSubCategory";
            lstSubCategory.Size = new Size(200, 212);
            lstSubCategory.TabIndex = 6;
            // 
            // txtSubCategory
            // 
            txtSubCategory.Location = new Point(250, 266);
            txtSubCategory.Name = "txtSubCategory";
            txtSubCategory.Size = new Size(200, 20);
            txtSubCategory.TabIndex = 7;
            // 
            // btnAddSubCategory
            // 
            btnAddSubCategory.Location = new Point(250, 296);
            btnAddSubCategory.Name = "btnAddSubCategory";
            btnAddSubCategory.Size = new Size(95, 37);
            btnAddSubCategory.TabIndex = 8;
            btnAddSubCategory.Text = "Add Sub Category";
            btnAddSubCategory.UseVisualStyleBackColor = true;
            btnAddSubCategory.Click += btnAddSubCategory_Click;
            // 
            // btnDeleteSubCategory
            // 
            btnDeleteSubCategory.Location = new Point(355, 296);
            btnDeleteSubCategory.Name = "btnDeleteSubCategory";
            btnDeleteSubCategory.Size = new Size(95, 37);
            btnDeleteSubCategory.TabIndex = 9;
            btnDeleteSubCategory.Text = "Delete Sub Category";
            btnDeleteSubCategory.UseVisualStyleBackColor = true;
            btnDeleteSubCategory.Click += btnDeleteSubCategory_Click;
            // 
            // oleDbDataAdapter1
            // 
            oleDbDataAdapter1.SelectCommand = oleDbSelectCommand1;
            // 
            // oleDbConnection1
            // 
            oleDbConnection1.ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            // 
            // oleDbSelectCommand1
            // 
            oleDbSelectCommand1.CommandText = "SELECT * FROM Category";
            oleDbSelectCommand1.Connection = oleDbConnection1;
            // 
            // frmManageCategory
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(472, 350);
            Controls.Add(lblCategory);
            Controls.Add(lstCategory);
            Controls.Add(txtCategory);
            Controls.Add(btnAddCategory);
            Controls.Add(btnDeleteCategory);
            Controls.Add(lblSubCategory);
            Controls.Add(lstSubCategory);
            Controls.Add(txtSubCategory);
            Controls.Add(btnAddSubCategory);
            Controls.Add(btnDeleteSubCategory);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frmManageCategory";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Manage Category";
            FormClosing += frmManageCategory_FormClosing;
            Load += frmManageCategory_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        public frmManageCategory(MainScreen MainScreen)
        {
            InitializeComponent();
            _MainScreen = MainScreen;
        }

        private void frmManageCategory_Load(object sender, EventArgs e)
        {
            try
            {
                // Reset because the selection handler leaves the select command on the SubCategory
                // query with a parameter.
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Category";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                dataSet11.Clear();
                oleDbDataAdapter1.Fill(dataSet11.Tables["Category"]);
                lstCategory.DataSource = dataSet11.Tables["Category"];
                lstCategory.DisplayMember = "Category";
                lstCategory.ValueMember = "Category";
                if (lstCategory.Items.Count > 0) lstCategory.SelectedIndex = 0;
                // Called directly because setting an index that binding has already chosen raises
                // no change event.
                lstCategory_SelectedIndexChanged(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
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
                    // The category name binds by position to the ? marker.
                    oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("Category", lstCategory.SelectedValue.ToString());
                    // Cleared first, since Fill appends rows.
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);
                    lstSubCategory.DataSource = dataSet12.Tables["SubCategory"];
                    lstSubCategory.DisplayMember = "SubCategory";
                    lstSubCategory.ValueMember = "SubCategory";
                }
            }
            catch (Exception ex)
            {
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Runs one statement with its values bound in order to the ? markers; a statement that
        /// starts with SELECT returns its single value.
        /// </summary>
        private object Execute(string sql, params string[] values)
        {
            // Each call gets a new command on the form's one connection; the names p0, p1 are only
            // labels, because OleDb binds values in the order of the ? markers.
            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, oleDbConnection1);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("p" + i, values[i]);
            }
            try
            {
                oleDbConnection1.Open();
                // The prefix test is case-sensitive, so only an uppercase SELECT returns its
                // single value; any other statement returns the affected row count, boxed.
                return sql.StartsWith("SELECT") ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
            finally
            {
                // Closes even when the statement throws; the exception still reaches the caller's
                // catch.
                oleDbConnection1.Close();
            }
        }

        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            try
            {
                string category = txtCategory.Text.Trim();
                if (category == "")
                {
                    MyMessageBox.Show("Please enter the category name", "Manage Category");
                    return;
                }

                // Duplicates are sought among the loaded rows ignoring case, so Health and health
                // count as the same category.
                foreach (DataRow row in dataSet11.Tables["Category"].Rows)
                {
                    if (string.Equals(row["Category"].ToString(), category, StringComparison.OrdinalIgnoreCase))
                    {
                        MyMessageBox.Show("The category " + category + " already exists", "Manage Category");
                        return;
                    }
                }

                // The row is inserted before the folder is made; CreateDirectory returns without
                // error when the folder already exists.
                Execute("INSERT INTO Category (Category) VALUES (?)", category);
                // The category's folder, where its article files are kept.
                Directory.CreateDirectory(Path.Combine("C:\\\\PLR", "Articles") + "\\" + category);
                txtCategory.Text = "";
                // The reload selects the first category again.
                frmManageCategory_Load(sender, e);
                MyMessageBox.Show("Category added successfully", "Manage Category");
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Error while adding the category, Please check the error log", "Manage Category");
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void btnAddSubCategory_Click(object sender, EventArgs e)
        {
            try
            {
                string subCategory = txtSubCategory.Text.Trim();
                // SelectedValue is null when the category list is empty.
                if (lstCategory.SelectedValue == null)
                {
                    MyMessageBox.Show("Please select the category", "Manage Category");
                    return;
                }

                if (subCategory == "")
                {
                    MyMessageBox.Show("Please enter the sub category name", "Manage Category");
                    return;
                }

                // Unlike category names, subcategory names are not checked for duplicates before
                // the insert.
                Execute("INSERT INTO SubCategory (Category, SubCategory) VALUES (?, ?)", lstCategory.SelectedValue.ToString(), subCategory);
                txtSubCategory.Text = "";
                // Reloads only the subcategories of the category still selected.
                lstCategory_SelectedIndexChanged(sender, e);
                MyMessageBox.Show("Sub category added successfully", "Manage Category");
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Error while adding the sub category, Please check the error log", "Manage Category");
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void btnDeleteCategory_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstCategory.SelectedValue == null)
                {
                    MyMessageBox.Show("Please select the category", "Manage Category");
                    return;
                }

                string category = lstCategory.SelectedValue.ToString();
                // The question comes before the article check, so a confirmed delete may still be
                // refused.
                if (!MyMessageBox.ShowConfirm("Are you sure to delete the category " + category + "?", "Manage Category"))
                {
                    return;
                }

                // ExecuteScalar returns the count as an object and Convert.ToInt32 turns it into a
                // number; any count above zero, say 3, stops the delete.
                if (Convert.ToInt32(Execute("SELECT COUNT(*) FROM Articles WHERE Category=?", category)) > 0)
                {
                    MyMessageBox.Show("Can not delete the category " + category + ", it holds articles", "Manage Category");
                    return;
                }

                // The category's subcategory rows go first, then the category row, so no
                // subcategory is left naming a removed category.
                Execute("DELETE FROM SubCategory WHERE Category=?", category);
                Execute("DELETE FROM Category WHERE Category=?", category);
                // The reload selects the first remaining category, or none when the list is now
                // empty.
                frmManageCategory_Load(sender, e);
                MyMessageBox.Show("Category deleted successfully", "Manage Category");
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Error while deleting the category, Please check the error log", "Manage Category");
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void btnDeleteSubCategory_Click(object sender, EventArgs e)
        {
            try
            {
                // Both lists need a selection, since a subcategory is deleted by its category and
                // name together.
                if (lstCategory.SelectedValue == null || lstSubCategory.SelectedValue == null)
                {
                    MyMessageBox.Show("Please select the sub category", "Manage Category");
                    return;
                }

                string category = lstCategory.SelectedValue.ToString();
                string subCategory = lstSubCategory.SelectedValue.ToString();
                if (!MyMessageBox.ShowConfirm("Are you sure to delete the sub category " + subCategory + "?", "Manage Category"))
                {
                    return;
                }

                // Counts articles matching both names; a subcategory of the same name under
                // another category does not count.
                if (Convert.ToInt32(Execute("SELECT COUNT(*) FROM Articles WHERE Category=? and SubCategory=?", category, subCategory)) > 0)
                {
                    MyMessageBox.Show("Can not delete the sub category " + subCategory + ", it holds articles", "Manage Category");
                    return;
                }

                // Matching on both names keeps a same-named subcategory under another category.
                Execute("DELETE FROM SubCategory WHERE Category=? and SubCategory=?", category, subCategory);
                lstCategory_SelectedIndexChanged(sender, e);
                MyMessageBox.Show("Sub category deleted successfully", "Manage Category");
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Error while deleting the sub category, Please check the error log", "Manage Category");
                ErrorLog errorLog = new ErrorLog();
                errorLog.LogError(ex.ToString());
            }
        }

        private void frmManageCategory_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close, by the title bar or otherwise, refreshes the main screen.
            _MainScreen.PerformRefresh(sender, e);
        }
    }
}
