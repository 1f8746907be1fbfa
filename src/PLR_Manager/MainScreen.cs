/*
 * Main window for a local article library kept in an Access database, with each article's source
 * file held in a per-category folder under the PLR Articles directory. Choosing a category reloads
 * its subcategories and article list, and choosing an article loads its Description into
 * txtArticle. Every query runs through the one oleDbDataAdapter1, whose SelectCommand text is
 * rewritten before each Fill, so a handler must set that text before filling. Result rows are kept
 * in shared data set fields: dataSet11 holds categories, dataSet12 subcategories, dataSet13 the
 * article list and dataSet14 the single article shown. Delete, sync, export and open-file map a
 * title to a category folder and look for the file as .txt, then .doc, then .docx.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using PLR;

namespace PLR_Manager
{
    public partial class MainScreen : Form
    {
        /// <summary>
        /// Builds the controls, the Category adapter and its commands; no data is read until the
        /// Load event runs MainScreen_Load.
        /// </summary>
        public MainScreen()
        {
            InitializeComponent();
        }

        #region Event Handler

        /// <summary>
        /// Opens the single-article form without blocking this window, passing this form to its
        /// constructor.
        /// </summary>
        private void addSingleArticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAddSingleArticle sa = new frmAddSingleArticle(this);
            sa.Show();
        }

        /// <summary>
        /// Runs when the category selection changes. It clears the shown text, switches to the
        /// article tab, unbinds the article list, reloads the subcategories for the new category,
        /// and then lists the category's articles and shows the first one.
        /// </summary>
        private void lstCat_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                txtArticle.Text = "";
                tcArticle.SelectedTab = tpArticles;
                lstArticle.DataSource = null;

                // EscapeSql doubles any single quote in the category name, so a name such as Men's
                // Health becomes Men''s Health inside the quoted literal.
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
            

                // While lstCat is being bound, SelectedValue can still be the row view itself,
                // whose text is the type name; the reload is skipped in that state.
                if (lstCat.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    // Fill appends to a table, so the previous category's subcategories are
                    // cleared first.
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);

                    lstSubCat.DataSource = dataSet12.Tables["SubCategory"];
                    lstSubCat.DisplayMember = "SubCategory";
                    // Leaving no subcategory selected makes the block below list the category's
                    // articles whose SubCategory is the text None.
                    lstSubCat.SelectedIndex = -1;
                }


                // Clearing both members before the list is rebound keeps the old column names from
                // being applied while the data source changes.
                lstArticle.DisplayMember = "";
                lstArticle.ValueMember = "";



                // With no subcategory chosen, only articles stored with SubCategory set to None
                // are listed for the category.
                if (lstSubCat.SelectedValue == null || lstSubCat.SelectedIndex == -1)
                {
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "' and SubCategory='None'";
                    dataSet13.Clear();
                    oleDbDataAdapter1.Fill(dataSet13.Tables["Articles"]);

                    lstArticle.DataSource = dataSet13.Tables["Articles"];
                    lstArticle.DisplayMember = "Title";
                    lstArticle.ValueMember = "Title";
                    // Windows selects the first item of a newly bound list, and the lookup below reads it.
                    // Mono's ListBox leaves the list unselected, so the first item is selected here.
                    if (lstArticle.Items.Count > 0) lstArticle.SelectedIndex = 0;

                    // The full text is read from the first row whose title and category both
                    // match; with no row, Rows[0] throws and the catch below logs it.
                    if (lstArticle.SelectedValue != null && lstArticle.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstArticle.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                        dataSet14.Clear();
                        oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);

                        DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                        txtArticle.Text = dataRow["Description"].ToString();
                    }
                }

                // When lstSubCat does hold a selected subcategory, the list is rebound to that
                // subcategory's articles within the current category and the first one is shown.
                if (lstSubCat.SelectedValue != null && lstSubCat.SelectedValue.ToString() != "System.Data.DataRowView")
                {

                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE SubCategory='" + EscapeSql(lstSubCat.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";

                    dataSet13.Clear();
                    oleDbDataAdapter1.Fill(dataSet13.Tables["Articles"]);

                    lstArticle.DataSource = dataSet13.Tables["Articles"];
                    lstArticle.DisplayMember = "Title";
                    lstArticle.ValueMember = "Title";
                    if (lstArticle.Items.Count > 0) lstArticle.SelectedIndex = 0;

                    if (lstArticle.SelectedValue != null && lstArticle.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstArticle.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                        dataSet14.Clear();
                        oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);

                        DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                        txtArticle.Text = dataRow["Description"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in this handler are only written to the error log; the user sees no
                // message.
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }
        }



        /// <summary>
        /// Closes this form; PerformClose reaches it from outside.
        /// </summary>
        private void MainScreen_Close(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the main screen. It first reads the license flag; when the software is not
        /// unlocked it shows the License dialog and loads nothing else. Otherwise it fills the
        /// article count, the category list, the folder tree and the first article list. It also
        /// runs again after a delete and through PerformRefresh, so every step has to tolerate
        /// repeated calls.
        /// </summary>
        private void MainScreen_Load(object sender, EventArgs e)
        {
            // This read uses its own adapter and connection string instead of oleDbDataAdapter1,
            // and it sits outside the try block below.
            string a = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            string b = "SELECT SoftwareUnlockFlag from License";
            OleDbDataAdapter ad = new OleDbDataAdapter(b, a);
            DataSet ds = new DataSet();
            ad.Fill(ds);

            // The first row of License decides the path; a Boolean column's text is True or False,
            // so any value other than True shows the license dialog.
            if (ds.Tables[0].Rows[0]["SoftwareUnlockFlag"].ToString() != "True")
            {
                // ShowDialog blocks until the License form closes, and the rest of the loading is
                // not done on this path.
                License lc = new License(this);
                lc.ShowDialog();
            }
            else
            {
                // A fixed dialog border and no maximize box keep the window at the layout size set
                // in the designer.
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;

                tcArticle.SelectedTab = tpArticles;

                try
                {
                    // A new data set is made on each load because Fill appends rows; refilling the
                    // old one would add the count again. With 120 rows the label reads Total
                    // Articles: 120.
                    dataSet16 = new PLR_Manager.Data.PLRDbDataSet();
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT ID FROM Articles";
                    // Fills the Articles table of a fresh data set, so the row count is the
                    // number of articles.
                    oleDbDataAdapter1.Fill(dataSet16.Tables["Articles"]);
                    int TotalRow = dataSet16.Tables["Articles"].Rows.Count;
                    lblStatistic.Text = "Total Articles: " + TotalRow.ToString();

                    // The category table is cleared and refilled so that repeated loads show each
                    // category once.
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Category";
                    dataSet11.Clear();
                    oleDbDataAdapter1.Fill(dataSet11.Tables["Category"]);

                    lstCat.DataSource = dataSet11.Tables["Category"];
                    lstCat.DisplayMember = "Category";
                    lstCat.ValueMember = "Category";
                    // Selects the category whose value is All when one exists; the selection
                    // change also runs lstCat_SelectedIndexChanged.
                    lstCat.SelectedValue = "All";


                    // The article folder is the Articles directory under the PLR root, with one
                    // subfolder per category.
                    string path = "";
                    string folderName = "C:\\\\PLR";
                    path = System.IO.Path.Combine(folderName, "Articles");

                    // The folder tree is made only when the Articles directory is missing, so
                    // categories added later get no folder here.
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                        string cat = "";
                        foreach (DataRow row in dataSet11.Tables["Category"].Rows)
                        {
                            cat = Convert.ToString(row["Category"]);
                            System.IO.Directory.CreateDirectory(path + "\\" + cat);
                        }
                    }


                    // Repeats the category handler's subcategory reload, also setting ValueMember
                    // so that SelectedValue gives the subcategory name.
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM SubCategory WHERE Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                    dataSet12.Clear();
                    oleDbDataAdapter1.Fill(dataSet12.Tables["SubCategory"]);

                    lstSubCat.DataSource = dataSet12.Tables["SubCategory"];
                    lstSubCat.DisplayMember = "SubCategory";
                    lstSubCat.ValueMember = "SubCategory";

                    lstArticle.DisplayMember = "";
                    lstArticle.ValueMember = "";


                    // As in the category handler, with no subcategory selected the list shows the
                    // category's articles whose SubCategory is None.
                    if (lstSubCat.SelectedValue == null || lstSubCat.SelectedIndex == -1)
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "' and SubCategory='None'";
                        dataSet13.Clear();
                        oleDbDataAdapter1.Fill(dataSet13.Tables["Articles"]);

                        lstArticle.DataSource = dataSet13.Tables["Articles"];
                        lstArticle.DisplayMember = "Title";
                        lstArticle.ValueMember = "Title";
                        if (lstArticle.Items.Count > 0) lstArticle.SelectedIndex = 0;

                        if (lstArticle.SelectedValue != null && lstArticle.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstArticle.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                            dataSet14.Clear();
                            oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);

                            DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                            txtArticle.Text = dataRow["Description"].ToString();
                        }
                    }

                    if (lstSubCat.SelectedValue != null && lstSubCat.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE SubCategory='" + EscapeSql(lstSubCat.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";

                        dataSet13.Clear();
                        oleDbDataAdapter1.Fill(dataSet13.Tables["Articles"]);

                        lstArticle.DataSource = dataSet13.Tables["Articles"];
                        lstArticle.DisplayMember = "Title";
                        lstArticle.ValueMember = "Title";
                        if (lstArticle.Items.Count > 0) lstArticle.SelectedIndex = 0;

                        if (lstArticle.SelectedValue != null && lstArticle.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // In this branch the full text is found by title alone, without the
                            // category condition used by the other branches.
                            oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstArticle.SelectedValue.ToString()) + "'";
                            dataSet14.Clear();
                            oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);

                            DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                            txtArticle.Text = dataRow["Description"].ToString();
                        }
                    }
                }
                catch (Exception se)
                {
                    // A missing database file gives a message containing Could not find file, and
                    // only that case shows a notice; every error is logged.
                    if (se.Message.Contains("Could not find file "))
                    {
                        MyMessageBox.Show("Database file not found. Please close the application and verify.");
                    }

                    ErrorLog log = new ErrorLog();
                    log.LogError(se.ToString());
                }
            }
        }

        /// <summary>
        /// Runs when the subcategory selection changes: it lists that subcategory's articles in the
        /// current category and shows the first one's text.
        /// </summary>
        private void lstSubCat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtArticle.Text = "";
                tcArticle.SelectedTab = tpArticles;
                // Nothing is reloaded when no subcategory is selected or when the list is
                // mid-binding and still returns the row view.
                if (lstSubCat.SelectedValue != null && lstSubCat.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE SubCategory='" + EscapeSql(lstSubCat.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";

                    dataSet13.Clear();
                    oleDbDataAdapter1.Fill(dataSet13.Tables["Articles"]);

                    lstArticle.DataSource = dataSet13.Tables["Articles"];
                    lstArticle.DisplayMember = "Title";
                    lstArticle.ValueMember = "Title";
                    // Selecting the first row gives SelectedValue a title, which the lookup just
                    // below reads.
                    if (lstArticle.Items.Count > 0) lstArticle.SelectedIndex = 0;

                    if (lstArticle.SelectedValue != null && lstArticle.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstArticle.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                        dataSet14.Clear();
                        oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);

                        // Rows[0] throws when no row matches, and the catch logs the error without
                        // a message.
                        DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                        txtArticle.Text = dataRow["Description"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the Description of the selected title in the current category; the lookup matches
        /// on both title and category, so an article with the same title in another category is not
        /// picked up.
        /// </summary>
        private void lstArticle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstArticle.SelectedValue != null && lstArticle.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstArticle.SelectedValue.ToString()) + "' and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                    dataSet14.Clear();
                    oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);
                    DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                    txtArticle.Text = dataRow["Description"].ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the selected article's file with the program associated with its extension. On the
        /// article tab the folder is the selected category's; on the search tab the category is
        /// read from the database row for the title.
        /// </summary>
        private void btnArticleFile_Click(object sender, EventArgs e)
        {
            string path = "";
            try
            {
                if (tcArticle.SelectedTab == tpArticles)
                {
                    // With nothing selected, SelectedValue is null and ToString throws, which the
                    // catch reports as No articles present.
                    string title = lstArticle.SelectedValue.ToString();
                    string folderName = "C:\\\\PLR";
                    path = System.IO.Path.Combine(folderName, "Articles");             
                    path = path + "\\" + lstCat.SelectedValue.ToString();

                    if (!System.IO.Directory.Exists(path))
                    {
                        MyMessageBox.Show("Folder does not exists at location: " + path, "Content Pressor - Open Article File");
                    }
                    else
                    {
                        // Extensions are tried as .txt, then .doc, then .docx, and only the first
                        // existing file is opened; with none, nothing happens.
                        if (System.IO.File.Exists(path + "\\" + title + ".txt"))
                        {
                            System.Diagnostics.Process.Start(path + "\\" + title + ".txt");
                        }
                        else if (System.IO.File.Exists(path + "\\" + title + ".doc"))
                        {
                            System.Diagnostics.Process.Start(path + "\\" + title + ".doc");
                        }
                        else if (System.IO.File.Exists(path + "\\" + title + ".docx"))
                        {
                            System.Diagnostics.Process.Start(path + "\\" + title + ".docx");
                        }
                    }
                }

                else if (tcArticle.SelectedTab == tpSearch)
                {
                    // A search result carries only its title, so the category folder must come
                    // from the database.
                    string title = lstSearch.SelectedValue.ToString();
                    string folderName = "C:\\\\PLR";
                    path = System.IO.Path.Combine(folderName, "Articles");
                    

                    DataSet dsArticle = new PLR_Manager.Data.PLRDbDataSet();
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title = '" + EscapeSql(title) + "'";
                    dsArticle.Clear();
                    oleDbDataAdapter1.Fill(dsArticle.Tables["Articles"]);
                    DataRow drArticle = dsArticle.Tables["Articles"].Rows[0];

                    // When two or more rows share the title, the folder cannot be chosen and the
                    // file is not opened.
                    if (dsArticle.Tables["Articles"].Rows.Count > 1)
                    {
                        MyMessageBox.Show("Can not open file. More than one article found with the name: " + title, "Content Pressor - Open Article File");
                    }
                    else
                    {
                        string categoryName = drArticle["Category"].ToString();

                        path = path + "\\" + categoryName;

                        if (!System.IO.Directory.Exists(path))
                        {
                            MyMessageBox.Show("Folder does not exists at location: " + path, "Content Pressor - Open Article File");

                        }
                        else
                        {

                            if (System.IO.File.Exists(path + "\\" + title + ".txt"))
                            {
                                System.Diagnostics.Process.Start(path + "\\" + title + ".txt");
                            }
                            else if (System.IO.File.Exists(path + "\\" + title + ".doc"))
                            {
                                System.Diagnostics.Process.Start(path + "\\" + title + ".doc");
                            }
                            else if (System.IO.File.Exists(path + "\\" + title + ".docx"))
                            {
                                System.Diagnostics.Process.Start(path + "\\" + title + ".docx");
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including an empty selection or a title with no row, shows this
                // one message and is logged.
                MyMessageBox.Show("No articles present", "Content Pressor - Open Article File");
                ErrorLog ErrLog = new ErrorLog();
                ErrLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the category change form for the selected article, prefilled with its category,
        /// subcategory, text and file type; when the lookup fails the form opens empty.
        /// </summary>
        private void btnChangeCat_Click(object sender, EventArgs e)
        {

            ChangeCategory chCat;

            try
            {
                string title;
                string path;
                // On the articles tab this filter is appended to the title lookup; the search tab
                // clears it.
                string categoryFilter = " and Category='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                if (tcArticle.SelectedTab == tpArticles)
                {
                    title = lstArticle.SelectedValue.ToString();
                }
                else
                {
                    title = lstSearch.SelectedValue.ToString();
                    categoryFilter = "";
                }

                DataSet dsArticle = new PLR_Manager.Data.PLRDbDataSet();
                // On the articles tab the row must also match the category selected in lstCat; a
                // search result may be in any category, so its title alone is looked up. With no
                // match, Rows[0] throws and the catch opens the form without article data.
                oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title = '" + EscapeSql(title) + "'" + categoryFilter;
                dsArticle.Clear();
                oleDbDataAdapter1.Fill(dsArticle.Tables["Articles"]);
                DataRow drArticle = dsArticle.Tables["Articles"].Rows[0];
                string categoryName = drArticle["Category"].ToString();
                string subCategoryName = drArticle["subCategory"].ToString();
                string description = drArticle["Description"].ToString();

                string folderName = "C:\\\\PLR";
                path = System.IO.Path.Combine(folderName, "Articles");

                // The file type passed on is doc when a .doc or .docx file exists in the category
                // folder, and txt otherwise, including when no file exists.
                string ext = "txt";

                path = path + "\\" + categoryName;
                if(System.IO.File.Exists(path + "\\" + title + ".doc") || System.IO.File.Exists(path + "\\" + title + ".docx"))
                {
                    ext = "doc";
                }
                
                chCat = new ChangeCategory(this, title, categoryName,subCategoryName,description, ext);
            }
            catch (Exception)
            {
                // Any failure, such as no selection or no matching row, falls back to the form's
                // constructor without article data.
                chCat = new ChangeCategory(this);
            }
            chCat.Show();
        }

        /// <summary>
        /// Opens the bulk article form without blocking this window.
        /// </summary>
        private void addBulkArticlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddBulkArticle ba = new AddBulkArticle(this);
            ba.Show();
        }

        /// <summary>
        /// Opens the category management form without blocking this window.
        /// </summary>
        private void manageCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmManageCategory mc = new frmManageCategory(this);
            mc.Show();
        }

        /// <summary>
        /// Searches titles and descriptions for each comma-separated term, lists each matching
        /// title once on the search tab and shows the first result's text. An empty search box
        /// shows a prompt and runs no query.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string search = txtSearch.Text;
                if (search != "")
                {
                    // ds receives every Fill and ds2 collects the merged results; both are new for
                    // each search.
                    DataSet ds = new PLR_Manager.Data.PLRDbDataSet();
                    DataSet ds2 = new PLR_Manager.Data.PLRDbDataSet();
                    string[] terms = search.Split(',').Select(term => term.Trim()).Where(term => term != "").ToArray();

                    int i = 0;

                    for (i = 0; i < terms.Count(); i++)
                    {
                        // Terms are split on commas and trimmed, and empty terms are dropped, so
                        // "diet, health," searches "diet" and "health". Title is searched for each
                        // term first, then Description.
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title like '%" + EscapeSql(terms[i]) + "%'";
                        // ds is not cleared between Fills, so its Articles table grows with each
                        // term, and each Merge copies the whole accumulated table into ds2.
                        oleDbDataAdapter1.Fill(ds.Tables["Articles"]);
                        ds2.Merge(ds.Tables["Articles"]);
                    }

                    // The second pass searches Description with the same terms, so an article can
                    // match through either column.
                    for (i = 0; i < terms.Count(); i++)
                    {
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Description like '%" + EscapeSql(terms[i]) + "%'";
                        oleDbDataAdapter1.Fill(ds.Tables["Articles"]);
                        ds2.Merge(ds.Tables["Articles"]);
                    }

                    // Taking distinct Title values gives one row per title. An article whose title
                    // and text both contain diet appears once.
                    DataTable dt = ds2.Tables["Articles"].DefaultView.ToTable("distinctTable", true, "Title");
                    lstSearch.DataSource = dt;
                    // An empty result shows a message, but the list is still bound and the search
                    // tab still selected.
                    if (dt.Rows.Count < 1)
                    {
                        MyMessageBox.Show("No articles present", "Content Pressor - Search Now");

                    }

                    lstSearch.DisplayMember = "Title";
                    lstSearch.ValueMember = "Title";
                    // Selecting the first result sets the SelectedValue that the text lookup below
                    // reads.
                    if (lstSearch.Items.Count > 0) lstSearch.SelectedIndex = 0;


                    tcArticle.SelectedTab = tpSearch;
                    // The shown text is cleared only when no rows were found; otherwise the first
                    // result's text is loaded.
                    if (ds.Tables["Articles"].Rows.Count == 0)
                    {
                        txtArticle.Text = "";
                    }
                    else
                    {
                        if (lstSearch.SelectedValue != null && lstSearch.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // Search results are looked up by title only, so with duplicate titles
                            // the first row's text is shown.
                            oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstSearch.SelectedValue.ToString()) + "'";
                            dataSet14.Clear();
                            oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);
                            DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                            txtArticle.Text = dataRow["Description"].ToString();
                        }
                    }
                }
                else
                {
                    MyMessageBox.Show("Please enter the search keyword", "Content Pressor - Search Now");

                }
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Error while Searching. Please check for the database file", "Content Pressor - Search Now");
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shows the text of the selected search result, looked up by title only; errors are only
        /// logged.
        /// </summary>
        private void lstSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstSearch.SelectedValue != null && lstSearch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title='" + EscapeSql(lstSearch.SelectedValue.ToString()) + "'";
                    dataSet14.Clear();
                    oleDbDataAdapter1.Fill(dataSet14.Tables["Articles"]);
                    DataRow dataRow = dataSet14.Tables["Articles"].Rows[0];
                    txtArticle.Text = dataRow["Description"].ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Deletes every selected article on the visible tab from the Articles table together with
        /// its file, after a confirmation, then reloads the lists and the whole screen.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {

                // Each tab's list is checked only when that tab is showing, so an empty selection
                // on the hidden tab does not block the delete.
                if (tcArticle.SelectedTab == tpArticles && (lstArticle == null || lstArticle.SelectedValue == null || lstArticle.SelectedValue.ToString() == ""))
                {
                    MyMessageBox.Show("Please select the file to delete", "Content Pressor – Delete");
                    return;
                }

                if (tcArticle.SelectedTab == tpSearch && (lstSearch == null || lstSearch.SelectedValue == null || lstSearch.SelectedValue.ToString() == ""))
                {
                    MyMessageBox.Show("Please select the file to delete", "Content Pressor – Delete");
                    return;
                }


                // Declining the confirmation returns before the connection is opened, so nothing
                // is changed.
                if (MyMessageBox.ShowConfirm("Are you sure to delete this article?", "Content Pressor – Delete") == false)
                {
                    return;
                }


                string cmd = "";
                // The shared connection stays open for all the deletes below, and one command
                // object is reused with new text for each article.
                oleDbConnection1.Open();
                OleDbCommand CMD = new OleDbCommand(cmd, oleDbConnection1);
                string path;
                string folderName = "C:\\\\PLR";

                if (tcArticle.SelectedTab == tpArticles)
                {

                    int count = 0;
                    // count indexes SelectedItems in step with the foreach, and each item is read
                    // as the row view bound to the list.
                    foreach (object item in lstArticle.SelectedItems)
                    {
                        DataRowView drv = (DataRowView)lstArticle.SelectedItems[count];
                        string title = drv["Title"].ToString();
                        // On this tab a row is deleted only when it has both the title and the
                        // category selected in lstCat.
                        cmd = "Delete FROM Articles WHERE Title='" + EscapeSql(title) + "' and Category ='" + EscapeSql(lstCat.SelectedValue.ToString()) + "'";
                        CMD.CommandText = cmd;
                        CMD.ExecuteNonQuery();

                        path = System.IO.Path.Combine(folderName, "Articles");
                        path = path + "\\" + lstCat.SelectedValue.ToString();
                        string removePath1 = path + "\\" + title;

                        // Only the first file found, in the order .txt, .doc, .docx, is deleted; a
                        // title with no file still has its row deleted.
                        if (System.IO.File.Exists(removePath1 + ".txt"))
                        {
                            System.IO.File.Delete(removePath1 + ".txt");
                        }
                        else if (System.IO.File.Exists(removePath1 + ".doc"))
                        {
                            System.IO.File.Delete(removePath1 + ".doc");
                        }
                        else if (System.IO.File.Exists(removePath1 + ".docx"))
                        {
                            System.IO.File.Delete(removePath1 + ".docx");
                        }

                        count++;
                    }
                    MyMessageBox.Show("Selected Files have been successfully deleted", "Content Pressor – Delete");
                    // Reloading the subcategory's article list removes the deleted titles from
                    // view.
                    lstSubCat_SelectedIndexChanged(sender, e);
                }

                // In search results the category of each title comes from the database, because a
                // result can belong to any category.
                if (tcArticle.SelectedTab == tpSearch)
                {


                    int count = 0;
                    foreach (object item in lstSearch.SelectedItems)
                    {
                        DataRowView drv = (DataRowView)lstSearch.SelectedItems[count];
                        string title = drv["Title"].ToString();

                        DataSet dsArticle = new PLR_Manager.Data.PLRDbDataSet();
                        // The category comes from the first row with exactly this title, the row
                        // that the delete below removes.
                        oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title = '" + EscapeSql(title) + "'";
                        dsArticle.Clear();
                        oleDbDataAdapter1.Fill(dsArticle.Tables["Articles"]);
                        DataRow drArticle = dsArticle.Tables["Articles"].Rows[0];
                        string categoryName = drArticle["Category"].ToString();


                        // The row is deleted by title and the category found above, and the file
                        // is removed from that category's folder.
                        cmd = "Delete FROM Articles WHERE Title='" + EscapeSql(title) + "' and Category='" + EscapeSql(categoryName) + "'";
                        CMD.CommandText = cmd;
                        CMD.ExecuteNonQuery();

                        path = System.IO.Path.Combine(folderName, "Articles");
                        path = path + "\\" + categoryName;
                        string removePath1 = path + "\\" + title;

                        if (System.IO.File.Exists(removePath1 + ".txt"))
                        {
                            System.IO.File.Delete(removePath1 + ".txt");
                        }
                        else if (System.IO.File.Exists(removePath1 + ".doc"))
                        {
                            System.IO.File.Delete(removePath1 + ".doc");
                        }
                        else if (System.IO.File.Exists(removePath1 + ".docx"))
                        {
                            System.IO.File.Delete(removePath1 + ".docx");
                        }
                        count++;
                    }
                    MyMessageBox.Show("Selected Files have been successfully deleted", "Content Pressor – Delete");
                    // Both lists are refreshed: the article list for the current subcategory, and
                    // the search rerun with the same terms so the deleted titles drop out.
                    lstSubCat_SelectedIndexChanged(sender, e);
                    btnSearch_Click(sender, e);
                }

                // The connection is closed before the reload, because MainScreen_Load runs its own
                // queries.
                oleDbConnection1.Close();

                // Reloading refreshes the total article count and the category list; it also
                // checks the license flag again.
                MainScreen_Load(sender, e); 


               
            }
            catch (Exception ex)
            {

                // The connection opened above is closed again, so later deletes and syncs can open it.
                oleDbConnection1.Close();
                MyMessageBox.Show("Error while deleting the file.", "Content Pressor – Delete");
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Copies the files of every selected article on the visible tab into a folder the user
        /// chooses. The Export button starts hidden in the designer settings.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderB = new System.Windows.Forms.FolderBrowserDialog();

            try
            {

                if (tcArticle.SelectedTab == tpArticles && (lstArticle == null || lstArticle.SelectedValue == null || lstArticle.SelectedValue.ToString() == ""))
                {
                    MyMessageBox.Show("Please select the file to export", "Content Pressor - Export");
                    return;
                }

                if (tcArticle.SelectedTab == tpSearch && (lstSearch == null || lstSearch.SelectedValue == null || lstSearch.SelectedValue.ToString() == ""))
                {
                    MyMessageBox.Show("Please select the file to export", "Content Pressor - Export");
                    return;
                }

                // Nothing is copied unless the folder dialog returns OK.
                if (folderB.ShowDialog() == DialogResult.OK)
                {

                    string folderName = "C:\\\\PLR";
                    string catPath = System.IO.Path.Combine(folderName, "Articles");
                    if (tcArticle.SelectedTab == tpArticles)
                    {

                        int count = 0;
                        foreach (object item in lstArticle.SelectedItems)
                        {
                            DataRowView drv = (DataRowView)lstArticle.SelectedItems[count];
                            string title = drv["Title"].ToString();
                            // catPath is extended with the category and trimmed title for this
                            // item and reset at the end of the loop, so each item starts again
                            // from the Articles directory.
                            catPath = catPath + "\\" + lstCat.SelectedValue + "\\" + title.Trim();
                            // The copy keeps the file name and extension but drops the category
                            // folder.
                            string tempPath = folderB.SelectedPath + "\\" + title.Trim();

                            if (System.IO.File.Exists(catPath + ".txt"))
                            {
                                // File.Copy is called without overwrite, so an existing file at
                                // the destination throws, and the catch shows the already-present
                                // message.
                                System.IO.File.Copy(catPath + ".txt", tempPath + ".txt");
                            }
                            else if (System.IO.File.Exists(catPath + ".doc"))
                            {
                                System.IO.File.Copy(catPath + ".doc", tempPath + ".doc");
                            }
                            else if (System.IO.File.Exists(catPath + ".docx"))
                            {
                                System.IO.File.Copy(catPath + ".docx", tempPath + ".docx");
                            }

                            catPath = System.IO.Path.Combine(folderName, "Articles");
                            count++;
                        }
                    }

                    if (tcArticle.SelectedTab == tpSearch)
                    {


                        int count = 0;
                        foreach (object item in lstSearch.SelectedItems)
                        {
                            DataRowView drv = (DataRowView)lstSearch.SelectedItems[count];
                            string title = drv["Title"].ToString();

                            // Each search result's category is looked up by title; with duplicate
                            // titles the first row decides the folder.
                            DataSet dsArticle = new PLR_Manager.Data.PLRDbDataSet();
                            oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title = '" + EscapeSql(title) + "'";
                            dsArticle.Clear();
                            oleDbDataAdapter1.Fill(dsArticle.Tables["Articles"]);
                            DataRow drArticle = dsArticle.Tables["Articles"].Rows[0];
                            string categoryName = drArticle["Category"].ToString();

                            catPath = catPath + "\\" + categoryName + "\\" + title.Trim();
                            string tempPath = folderB.SelectedPath + "\\" + title.Trim();

                            if (System.IO.File.Exists(catPath + ".txt"))
                            {
                                System.IO.File.Copy(catPath + ".txt", tempPath + ".txt");
                            }
                            else if (System.IO.File.Exists(catPath + ".doc"))
                            {
                                System.IO.File.Copy(catPath + ".doc", tempPath + ".doc");
                            }
                            else if (System.IO.File.Exists(catPath + ".docx"))
                            {
                                System.IO.File.Copy(catPath + ".docx", tempPath + ".docx");
                            }

                            catPath = System.IO.Path.Combine(folderName, "Articles");
                            count++;
                        }
                    }
                    // The success message follows the loop even when some selected titles had no
                    // file to copy.
                    MyMessageBox.Show("Selected files have been exported", "Content Pressor - Export");
                }
            }
            catch (Exception ex)
            {
                // Every export failure shows this message, whatever its cause, and is logged.
                MyMessageBox.Show("One of the seleted file is already present at destination folder, Please check", "Content Pressor - Export");
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Selects every item in the list of the visible tab; both lists allow extended multiple
        /// selection, so all stay selected. Errors are ignored.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                int i = 0;
                if (tcArticle.SelectedTab == tpSearch)
                {
                    for (i = 0; i < lstSearch.Items.Count; i++)
                    {
                        lstSearch.SetSelected(i, true);
                    }
                }
                else
                {
                    for (i = 0; i < lstArticle.Items.Count; i++)
                    {
                        lstArticle.SetSelected(i, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Menu item clicks are handled by each item's own Click handler; this one does nothing.
        /// </summary>
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Copies the shown article text to the clipboard, or shows a message when the text is
        /// empty.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {

            try
            {
                if (txtArticle.Text == "")
                {
                    MyMessageBox.Show("Article content is blank, copy operation is not applicable", "Content Pressor - Copy");
                    return;
                }

                // Passing true keeps the text on the clipboard after the application exits.
                Clipboard.SetDataObject(txtArticle.Text, true);

                MyMessageBox.Show("Article content is copied to clipboard", "Content Pressor – Copy ");
            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Closes the main window from the File menu.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// An empty handler; it does nothing.
        /// </summary>
        private void MainScreen_Activated(object sender, EventArgs e)
        {
        }

        private void lstSearch_Leave(object sender, EventArgs e)
        {
            try
            {
                // A bound result list stays: Windows refuses to clear it (the catch below takes
                // that), where Mono would clear it and lose the results.
                if (tcArticle.SelectedTab == tpSearch && lstSearch != null && lstSearch.Items != null && lstSearch.DataSource == null)
                {
                    lstSearch.Items.Clear();
                }
      
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Reruns MainScreen_Load so the count, categories and lists reflect changes; its
        /// parameters match a FormClosing handler.
        /// </summary>
        public void PerformRefresh(object sender, FormClosingEventArgs e)
        {
            MainScreen_Load(sender, e);
        }

        /// <summary>
        /// Closes this window through MainScreen_Close; the call can come from outside this class.
        /// </summary>
        public void PerformClose(object sender, EventArgs e)
        {
            MainScreen_Close(sender, e);
        }

        /// <summary>
        /// Leaving the tab control does nothing.
        /// </summary>
        private void tcArticle_Leave(object sender, EventArgs e)
        {

        }





        /// <summary>
        /// Converts word file to RTF
        /// </summary>
        /// <param name="src">Source File Path</param>
        /// <param name="dest">Destination File Path</param>
        private void Word_To_RTF(string src, string dest)
        {
            // Starts a Word instance through COM interop; the finally below quits it whether the
            // conversion succeeds or fails.
            Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
            object source = src;
            object dFile = dest;
            // Type.Missing leaves each optional interop argument at Word's default.
            object unknown = System.Type.Missing;
            object dFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatRTF;
            object readOnly = FileAccess.Read;
            object missing = System.Reflection.Missing.Value;

            try
            {
                // Opens the source document, which becomes the active document that SaveAs writes
                // next.
                app.Documents.Open(ref source,
                    ref unknown, ref readOnly, ref unknown,
                    ref unknown, ref unknown, ref unknown, ref unknown, ref unknown, ref unknown,
                    ref unknown, ref unknown, ref unknown, ref unknown, ref unknown, ref missing);

                // Saves the document just opened as RTF at dest. The Quit call after it, made also
                // when opening or saving fails, goes through _Application because on Application the
                // name Quit also refers to an event.
                app.ActiveDocument.SaveAs(ref dFile, ref dFormat, ref unknown,
                    ref unknown, ref unknown, ref unknown, ref unknown, 
                    ref unknown, ref unknown, ref unknown, ref unknown, 
                    ref unknown, ref unknown, ref unknown, ref unknown, ref unknown);
            }
            finally
            {
                ((Microsoft.Office.Interop.Word._Application)app).Quit(ref unknown, ref unknown, ref unknown);
            }
        }

        /// <summary>
        /// Loads a plain text article file into txtArticle and writes that text to the Description
        /// of the matching title, category and subcategory row. It returns true on success and
        /// false on failure.
        /// </summary>
        private Boolean TxtUpdate(string txtFile, string Title, string Category, string subcategory)
        {
            try
            {
                // Loading replaces the shown text with the file's content, so the text box shows
                // what is being stored.
                txtArticle.LoadFile(txtFile, RichTextBoxStreamType.PlainText);

                txtArticle.Enabled = true;

                // sqlString trims the text and doubles its single quotes, so a file holding "
                // it's done  " is stored as it's done. Category and subcategory are only
                // quote-escaped.
                oleDbUpdateCommand1.CommandText = "update Articles set description='" + sqlString(txtArticle.Text) + "' where Title='" + sqlString(Title) + "' and Category='" + EscapeSql(Category) + "' and Subcategory='" + EscapeSql(subcategory) + "'";
                oleDbUpdateCommand1.Connection = oleDbConnection1;
                // The update opens the shared connection itself; the finally block closes it
                // whether or not the update succeeds.
                oleDbUpdateCommand1.Connection.Open();
                oleDbUpdateCommand1.ExecuteNonQuery();
         
                MyMessageBox.Show("Article synchronized successfully","Content Pressor - Sync Article File");

                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged and shown, and return false.
                MyMessageBox.Show("Error while synchronizing the article file. Please check the error log", "Content Pressor - Sync Article File");
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
                return false;
            }
            finally
            {
                oleDbUpdateCommand1.Connection.Close();
            }
        }

        /// <summary>
        /// Converts a Word file to RTF, loads it into txtArticle and writes the text to the
        /// Description of the matching row. It returns true on success and false on failure.
        /// </summary>
        private Boolean DocUpdate(string DocFile, string Title,string Category,string subcategory)
        {
            // Every conversion writes to this one temporary RTF path, replacing any earlier file
            // there.
            string rFile = "C:\\\\temp.rtf";
            try
            {
                Word_To_RTF(DocFile, rFile);
                // The pause of 2000 milliseconds comes before the RTF file is read.
                System.Threading.Thread.Sleep(2000);
                // The file is loaded as rich text, and txtArticle.Text then gives its plain text
                // without formatting, which is what is stored.
                txtArticle.LoadFile(rFile, RichTextBoxStreamType.RichText);
   
                oleDbUpdateCommand1.CommandText = "update Articles set description='" + sqlString(txtArticle.Text) + "' where Title='" + sqlString(Title) + "' and Category='" + EscapeSql(Category) + "' and Subcategory='" + EscapeSql(subcategory) + "'";
                oleDbUpdateCommand1.Connection = oleDbConnection1;
                oleDbUpdateCommand1.Connection.Open();
                oleDbUpdateCommand1.ExecuteNonQuery();
                
                MyMessageBox.Show("Article synchronized successfully", "Content Pressor - Sync Article File");

                return true;
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("Error while synchronizing the article file. Please check the error log", "Content Pressor - Sync Article File");
                ErrorLog log = new ErrorLog();
                log.LogError(ex.ToString());
                return false;
            }
            finally
            {
                oleDbUpdateCommand1.Connection.Close();
            }
        }

        /// <summary>
        /// Prepares text for a quoted SQL literal. Empty or null input gives the text NULL; any
        /// other input is trimmed and its single quotes are doubled, so " it's " becomes it''s.
        /// </summary>
        public string sqlString(string x)
        {
            string str = null;
            if (x == "")
            {
                str = "NULL";
            }
            else if (string.IsNullOrEmpty(x))
            {
                str = "NULL";
            }
            else
            {
                x = x.Trim();
                x = x.Replace("'", "''");
                str = x;
            }
            return str;
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal; null is
        /// returned as null and the text is not trimmed.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the text of the selected article's file into its Description. The file type
        /// chooses TxtUpdate or DocUpdate, and the category and subcategory select the row to
        /// update.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {

            string path = "";
            try
            {
                if (tcArticle.SelectedTab == tpArticles)
                {
                    string title = lstArticle.SelectedValue.ToString();
                    string folderName = "C:\\\\PLR";
                    path = System.IO.Path.Combine(folderName, "Articles");
                    // On the articles tab the folder and row come from the category selected in
                    // lstCat.
                    path = path + "\\" + lstCat.SelectedValue.ToString();

                    if (!System.IO.Directory.Exists(path))
                    {
                        MyMessageBox.Show("Folder does not exists at location: " + path, "Content Pressor - Sync Article File");
                    }
                    else
                    {
                        string category = lstCat.SelectedValue.ToString();
                        // None is the subcategory of articles filed without one, matching the
                        // SubCategory None queries used to list them.
                        string subcategory = "None";
                        
                        if (lstSubCat != null && lstSubCat.SelectedValue != null)
                        {
                            subcategory = lstSubCat.SelectedValue.ToString();

                            // When SelectedValue is the row view itself rather than a name, the
                            // name is read from the selected row's SubCategory column.
                            if (lstSubCat.SelectedValue.ToString() == "System.Data.DataRowView")
                            {
                                DataRowView drsubcategory = (DataRowView)lstSubCat.SelectedItem;
                                subcategory = drsubcategory["SubCategory"].ToString();
                            }
                        }

                        // The file is chosen as .txt, then .doc, then .docx; with none, nothing is
                        // synchronized and no message is shown.
                        if (System.IO.File.Exists(path + "\\" + title + ".txt"))
                        {
                            TxtUpdate(path + "\\" + title + ".txt",title,category,subcategory);
                        }
                        else if (System.IO.File.Exists(path + "\\" + title + ".doc"))
                        {
                            DocUpdate(path + "\\" + title + ".doc", title, category,subcategory);
                        }
                        else if (System.IO.File.Exists(path + "\\" + title + ".docx"))
                        {
                            DocUpdate(path + "\\" + title + ".docx", title, category, subcategory);
                        }
                    }
                }

                else if (tcArticle.SelectedTab == tpSearch)
                {
                    // A search result's category and subcategory come from its database row, since
                    // the result list holds only the title.
                    string title = lstSearch.SelectedValue.ToString();
                    string folderName = "C:\\\\PLR";
                    path = System.IO.Path.Combine(folderName, "Articles");                   

                    DataSet dsArticle = new PLR_Manager.Data.PLRDbDataSet();
                    oleDbDataAdapter1.SelectCommand.CommandText = "SELECT * FROM Articles WHERE Title = '" + EscapeSql(title) + "'";
                    dsArticle.Clear();
                    oleDbDataAdapter1.Fill(dsArticle.Tables["Articles"]);
                    DataRow drArticle = dsArticle.Tables["Articles"].Rows[0];

                    // With two or more rows of this title the row to update is ambiguous, so the
                    // sync stops with a message.
                    if (dsArticle.Tables["Articles"].Rows.Count > 1)
                    {
                        MyMessageBox.Show("Can not Syncronize file. More than one article found with the name: " + title, "Content Pressor - Sync Article File");
                        return;
                    }
                    
                    string categoryName = drArticle["Category"].ToString();
                    string subcategoryName = drArticle["SubCategory"].ToString();
                    path = path + "\\" + categoryName;

                    if (!System.IO.Directory.Exists(path))
                    {
                        MyMessageBox.Show("Folder does not exists at location: " + path, "Content Pressor - Sync Article File");
                    }
                    else
                    {

                        if (System.IO.File.Exists(path + "\\" + title + ".txt"))
                        {
                            TxtUpdate(path + "\\" + title + ".txt", title, categoryName,subcategoryName);
                        }
                        else if (System.IO.File.Exists(path + "\\" + title + ".doc"))
                        {
                            DocUpdate(path + "\\" + title + ".doc", title, categoryName, subcategoryName);
                        }
                        else if (System.IO.File.Exists(path + "\\" + title + ".docx"))
                        {
                            DocUpdate(path + "\\" + title + ".docx", title, categoryName, subcategoryName);
                        }
                    }
                
                }

                
            }
            catch (Exception ex)
            {
                // Any failure, such as no selection or no row for the title, shows this message
                // and is logged.
                MyMessageBox.Show("No articles present", "Content Pressor - Open Article File");
                ErrorLog ErrLog = new ErrorLog();
                ErrLog.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Each link handler passes its web address to Process.Start, which opens it with the
        /// system's default handler.
        /// </summary>
        private void tutorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = "http://www.product-site.example/tutorial";
            System.Diagnostics.Process.Start(s);
        }

        private void contactUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = "http://www.support-desk.example";
            System.Diagnostics.Process.Start(s);
        }

        private void belbezoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = "http://www.product-site.example";
            System.Diagnostics.Process.Start(s);
        }

        private void pLRArticlesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string s = "http://www.product-site.example/go/plrarticles";
            System.Diagnostics.Process.Start(s);
        }

        /// <summary>
        /// Clicking the banner image opens its web address the same way as the menu links.
        /// </summary>
        private void PBbanner_Click(object sender, EventArgs e)
        {
            string s = "http://product-site.example/links/banner-full.php";
            System.Diagnostics.Process.Start(s);
        }

        /// <summary>
        /// The Help item only opens its submenu; this handler does nothing.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


    }
}
