/*
 * A Windows form that moves an article file from one category folder under the Articles directory
 * to another and updates the article's row in the Articles table to match. On load it fills the
 * category list from the Category table, loads the subcategories of the selected category, and
 * fills in the title, content and category passed to the constructor. Changing the category
 * reloads the subcategory list. Browse picks a file, takes the title from its name and looks up
 * the article's row. Add/Update finds the source and target paths, moves the file, then runs an
 * UPDATE keyed on title and old category, and closing the form asks the main screen to refresh.
 * All queries reuse the one designer adapter, so each handler rewrites its select text and
 * parameters before filling.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace PLR_Manager
{
    public partial class ChangeCategory : Form
    {
        public ChangeCategory()
        {
            InitializeComponent();
        }
        /// <summary>
        /// article and cat hold the title and current category given to the six-argument
        /// constructor; btnAddUpdate_Click uses them to find the file and to match the old row when
        /// no file was browsed.
        /// </summary>
        private string article = "";
        private string cat = "";
        private string subcat = "";
        private string desc = "";
        /// <summary>
        /// Only the value "doc" changes behaviour, making the content box read-only on load.
        /// </summary>
        private string FileType = "";

        public ChangeCategory(MainScreen MainScreen)
        {
            InitializeComponent();
            _MainScreen = MainScreen;
        }

        public ChangeCategory(MainScreen MainScreen, string MArticleTitle, string MCat, string Msubcat, string MDesc, string MFileType)
        {
            InitializeComponent();
            article = MArticleTitle;
            cat = MCat;
            subcat = Msubcat;
            desc = MDesc;
            FileType = MFileType;
            _MainScreen = MainScreen;

        }

        /// <summary>
        /// Empty or null input gives the text "NULL"; otherwise the input is trimmed and each
        /// single quote is doubled, so " O'Neil " gives "O''Neil".
        /// </summary>
        public string sqlString(string x)
        {
            string sqlvalue = null;
            if (x == "")
            {
                sqlvalue = "NULL";
            }
            else if(string.IsNullOrEmpty(x))
            {
                sqlvalue = "NULL";
            }
            else
            {

                x = x.Trim();
                x = x.Replace("'", "''");
                sqlvalue = x;
            }

            return sqlvalue;

        }

        /// <summary>
        /// Empty or null input gives the four-letter string "NULL", not a database null; other
        /// input is trimmed, so "  Health " gives "Health".
        /// </summary>
        private static string paramValue(string x)
        {
            return string.IsNullOrEmpty(x) ? "NULL" : x.Trim();
        }


        MainScreen _MainScreen;

        private void ChangeCategory_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            try
            {
                // Fill runs whatever select text the shared adapter holds, so it is set again
                // here.
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Category";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                // Clearing first stops a repeated fill from adding the same rows twice.
                dataSet11.Clear();
                oleDbDataAdapter1.Fill(dataSet11.Tables["Category"]);
                lstCat.DataSource = dataSet11.Tables["Category"];
                lstCat.DisplayMember = "Category";
                // With ValueMember set, SelectedValue is the category name itself, which later
                // serves as a query parameter and as a folder name.
                lstCat.ValueMember = "Category";
                // Windows selects the first item of a newly bound list; Mono's ListBox leaves it
                // unselected, so the first item is selected here.
                if (lstCat.Items.Count > 0) lstCat.SelectedIndex = 0;

                // OLE DB binds ? markers by position, so the parameter name is ignored and only
                // the order counts.
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category=?";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("@Category", lstCat.SelectedValue.ToString());

                // If SelectedValue is the bound row instead of a column value, its ToString gives
                // the type name; the check skips the fill in that case.
                if (lstCat.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);
                    lstSub.DataSource = dataSet12.Tables["SubCategory"];
                    lstSub.DisplayMember = "SubCategory";
                    lstSub.ValueMember = "SubCategory";
                    // No subcategory starts selected, so Add/Update stores "None" unless the user
                    // picks one.
                    lstSub.SelectedIndex = -1;
                }

                txtArticleTitle.Text = article;
                // Selecting the passed category fires lstCat_SelectedIndexChanged, which reloads
                // the subcategories for it.
                lstCat.SelectedValue = cat;
                txtArticleContent.Text = desc;
                if (FileType == "doc")
                {
                    txtArticleContent.ReadOnly = true;
                }
                else
                {
                    txtArticleContent.ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the form stays open with whatever was loaded.
                ErrorLog ErrorLog = new ErrorLog();
                ErrorLog.LogError(ex.ToString());
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                string sourcePath = "";

                string folderName = "C:\\\\PLR";

                sourcePath = Path.Combine(folderName, "Articles");

                openFileDialog_Browse.InitialDirectory = sourcePath;
                DialogResult result = openFileDialog_Browse.ShowDialog();
                if (result == DialogResult.OK)
                {
                    txtOpenFile.Text = openFileDialog_Browse.FileName;
                }
                else
                {
                    // A cancelled dialog keeps the article already shown.
                    return;
                }
                
                // The title is the text before the first dot, so "My.Story.txt" gives "My".
                var outputstr = openFileDialog_Browse.SafeFileName.Trim();
                string[] resultarray = outputstr.Split('.');
                txtArticleTitle.Text = resultarray[0];

                // Only a txt file keeps the content box enabled.
                var filetype = checkFileExt(openFileDialog_Browse.SafeFileName);

                if (filetype == "txt")
                {
                    txtArticleContent.Enabled = true;
                }
                else
                {
                    txtArticleContent.Enabled = false;
                }


                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title = ?";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("@Title", txtArticleTitle.Text);
                dataSet14.Clear();
                oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);

                // Rows[0] throws when no article has this title, which lands in the catch below
                // and clears the fields.
                DataRow dr = dataSet14.Tables["Articles"].Rows[0];

                string Cat = dr["Category"].ToString();
                string Subcat = dr["SubCategory"].ToString();
                string Desc = dr["Description"].ToString();
                txtArticleContent.Text = Desc;

                // The category must be set first: its change handler rebuilds lstSub, and only
                // then can the subcategory be selected in it.
                lstCat.SelectedValue = Cat;
                lstSub.SelectedValue = Subcat;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Please select the files from Article store", "Content Pressor  - Add Update Category");
                txtArticleTitle.Text = "";
                txtOpenFile.Text = "";
                txtArticleContent.Text = "";

                ErrorLog ErrorLog = new ErrorLog();
                ErrorLog.LogError(ex.ToString());

            }

        }

        private void lstSub_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the subcategory list for the chosen category and clears its selection. No
        /// ValueMember is set here, so lstSub's SelectedValue can be the row view itself, which
        /// btnAddUpdate_Click allows for.
        /// </summary>
        private void lstCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category=?";
                oleDbDataAdapter1.SelectCommand.Parameters.Clear();
                oleDbDataAdapter1.SelectCommand.Parameters.AddWithValue("@Category", lstCat.SelectedValue.ToString());

                if (lstCat.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);
                    lstSub.DataSource = dataSet12.Tables["SubCategory"];
                    lstSub.DisplayMember = "SubCategory";
                    lstSub.SelectedIndex = -1;
                }

                
            }
            catch (Exception ex)
            {
                ErrorLog ErrorLog = new ErrorLog();
                ErrorLog.LogError(ex.ToString());

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns the text after the last dot in lower case, e.g. "a.b.TXT" gives "txt". A name
        /// with no dot comes back whole.
        /// </summary>
        public string checkFileExt(string fileName)
        {
            string[] res = fileName.Split('.');
            return res[res.Length - 1].ToLower();
        }
        private void btnAddUpdate_Click(object sender, EventArgs e)
        {

            // A separate connection built from the designer's connection string; it is closed on
            // both the success and exception paths.
            OleDbConnection myconn = new OleDbConnection(oleDbConnection1.ConnectionString);
           

            try
            {
                 
                // Cat is the new category from the list; the field cat is the category the article
                // was opened from.
                var Cat = lstCat.SelectedValue.ToString();

                var SubCat = "None";

                if (lstSub != null && lstSub.SelectedValue != null)
                {
                    SubCat = lstSub.SelectedValue.ToString();

                    // When lstSub has no ValueMember, SelectedValue is the DataRowView, so the
                    // name is read from the row's SubCategory column.
                    if (lstSub.SelectedValue.ToString() == "System.Data.DataRowView")
                    {
                        DataRowView selectedRow = (DataRowView)lstSub.SelectedItem;
                        SubCat = selectedRow["SubCategory"].ToString();

                    }
                }
               
               

                var Article = txtArticleTitle.Text;

                string folderName = "C:\\\\PLR";

                string targetFile = Path.Combine(folderName, "Articles");
                // This target applies to a browsed file; the block below replaces it when nothing
                // was browsed.
                targetFile = targetFile + "\\" + Cat + "\\" + openFileDialog_Browse.SafeFileName;

                string srcPath = txtOpenFile.Text;

                var fileType = "";
                // With no browsed file, the old folder is searched for txt, then doc, then docx,
                // and the first that exists wins. For "Tips" moving from Health to Food, if only
                // Tips.doc exists the source is Articles\Health\Tips.doc, the target
                // Articles\Food\Tips.doc and fileType "doc".
                if(srcPath =="")
                {
                    string sourcePath = Path.Combine(folderName, "Articles");
                    srcPath = sourcePath + "\\" + cat + "\\" +  article + ".txt";
                    targetFile = sourcePath + "\\" + Cat + "\\" + article + ".txt";
                    fileType = "txt";
                    if(!File.Exists(srcPath))
                    {


                        srcPath = sourcePath + "\\" + cat + "\\" + article + ".doc";
                        targetFile = sourcePath + "\\" + Cat + "\\" + article + ".doc";
                        fileType = "doc";
                    }
                    if (!File.Exists(srcPath))
                    {
                        srcPath = sourcePath + "\\" + cat + "\\" + article + ".docx";
                        targetFile = sourcePath + "\\" + Cat + "\\" + article + ".docx";
                        fileType = "docx";
                    }
                    if (!File.Exists(srcPath))
                    {
                        MyMessageBox.Show("Can not change the category of article, File does not exist in Article folder.", "Content Pressor - Manage Category");
                        return;
                    }
                    
                }
                // A target equal to the source, as when the category is unchanged, passes this
                // check.
                if (File.Exists(targetFile) && srcPath != targetFile)
                {

                    MyMessageBox.Show("Can not change the category of article, File already exist at destination category", "Content Pressor - Manage Category");
                    return;
                    

                }
                else
                {

                    // The file is moved before the record is updated, so an exception after this
                    // point leaves the file in the new folder while the record still names the old
                    // category. An update that matches no row moves the file back.
                    File.Move(srcPath, targetFile);
                }
                

                String oldCat;
                String oldFiletype;

                // "openFileDialog1" is the designer's initial FileName, so it or an empty name
                // means no file was browsed and the old category and type come from the
                // constructor and the search above.
                if (openFileDialog_Browse.FileName == "" || openFileDialog_Browse.FileName == "openFileDialog1")
                {
                    oldCat = cat;
                    oldFiletype = fileType;
                }
                else
                {
                    
                        // The old category is the browsed file's parent folder:
                        // "C:\PLR\Articles\Health\Tips.txt" gives "Health" and type "txt".
                        string[] namearr = openFileDialog_Browse.FileName.Split('\\');
                        oldCat = namearr[namearr.Length - 2];
                        oldFiletype = checkFileExt(openFileDialog_Browse.SafeFileName);
                }


                OleDbCommand myCommand = new OleDbCommand();
                myCommand.CommandType = CommandType.Text;
                // Parameters are positional, so Title and OldCategory are added after the txt
                // branch, letting Description fall between SubCategory and Title exactly where the
                // longer statement puts its marker.
                myCommand.CommandText = "UPDATE Articles SET Category = ?, SubCategory = ? WHERE Title = ? and Category = ?";
                myCommand.Parameters.Clear();
                myCommand.Parameters.AddWithValue("@Category", paramValue(Cat));
                myCommand.Parameters.AddWithValue("@SubCategory", paramValue(SubCat));
               
                if (oldFiletype == "txt")
                {
                    myCommand.CommandText = "UPDATE Articles SET Category = ?, SubCategory = ?, Description = ? WHERE Title = ? and Category = ?";
                    // LongVarWChar lets the article text exceed the short text length.
                    myCommand.Parameters.Add("@Description", OleDbType.LongVarWChar).Value = paramValue(txtArticleContent.Text);
                }

                myCommand.Parameters.AddWithValue("@Title", paramValue(Article));
                myCommand.Parameters.AddWithValue("@OldCategory", paramValue(oldCat));

                myCommand.Connection = myconn;
                myconn.Open();
                if (myCommand.ExecuteNonQuery() == 0)
                {
                    // No row has this title in the old category: the file goes back, and the
                    // catch below reports the failure.
                    File.Move(targetFile, srcPath);
                    throw new InvalidOperationException("No article " + Article + " in the category " + oldCat);
                }

                // For txt articles the moved file is overwritten with the edited text, so the file
                // and the Description column match; FileMode.Create truncates the old content.
                if (oldFiletype == "txt")
                {
                    using (FileStream fileStream = new FileStream(targetFile, FileMode.Create))
                    {
                        using (StreamWriter writer = new StreamWriter(fileStream))
                        {
                            writer.Write(txtArticleContent.Text);
                        }
                    }
                    MyMessageBox.Show("Category has been changed", "Content Pressor  - Add Update Category");
                }
                else
                {
                    MyMessageBox.Show("Category has been changed", "Content Pressor  - Add Update Category");
                }
                


                myconn.Close();
                // Clearing the fields after success leaves the form ready for the next article.
                txtArticleContent.Text = "";
                txtArticleTitle.Text = "";
                txtOpenFile.Text = "";

                


            }
            catch (Exception ex)
            {
                // Any failure, including one after the file was moved, ends here with the
                // connection closed, a message shown and the exception logged.
                myconn.Close();
                MyMessageBox.Show("Please check the Category, Sub-Category and Article is selected properly", "Content Pressor  - Add Update Category");

                ErrorLog ErrorLog = new ErrorLog();
                ErrorLog.LogError(ex.ToString());

            }
        }

        private void ChangeCategory_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing the form asks the main screen to reload so it shows the new category.
            _MainScreen.PerformRefresh(sender, e);
        }


    }
}
