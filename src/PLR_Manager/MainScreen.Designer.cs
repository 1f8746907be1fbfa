namespace PLR_Manager {
    partial class MainScreen {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSingleArticleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addBulkArticlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.belbezoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pLRArticlesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlCategory = new System.Windows.Forms.Panel();
            this.LblCategory = new System.Windows.Forms.Label();
            this.lstCat = new System.Windows.Forms.ListBox();
            this.PnlSubCategory = new System.Windows.Forms.Panel();
            this.lstSubCat = new System.Windows.Forms.ListBox();
            this.lblSubCategory = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.gbStatistic = new System.Windows.Forms.GroupBox();
            this.lblStatistic = new System.Windows.Forms.Label();
            this.tcArticle = new System.Windows.Forms.TabControl();
            this.tpArticles = new System.Windows.Forms.TabPage();
            this.lstArticle = new System.Windows.Forms.ListBox();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.lstSearch = new System.Windows.Forms.ListBox();
            this.lblFullArticle = new System.Windows.Forms.Label();
            this.btnChangeCat = new System.Windows.Forms.Button();
            this.btnArticleFile = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            this.dataSet11 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet12 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet13 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet14 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet15 = new PLR_Manager.Data.PLRDbDataSet();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.txtArticle = new System.Windows.Forms.RichTextBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.PBbanner = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.PnlCategory.SuspendLayout();
            this.PnlSubCategory.SuspendLayout();
            this.gbStatistic.SuspendLayout();
            this.tcArticle.SuspendLayout();
            this.tpArticles.SuspendLayout();
            this.tpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBbanner)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.resourcesToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(758, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addSingleArticleToolStripMenuItem,
            this.addBulkArticlesToolStripMenuItem,
            this.manageCategoryToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // addSingleArticleToolStripMenuItem
            // 
            this.addSingleArticleToolStripMenuItem.Name = "addSingleArticleToolStripMenuItem";
            this.addSingleArticleToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.addSingleArticleToolStripMenuItem.Text = "Add Single Article";
            this.addSingleArticleToolStripMenuItem.Click += new System.EventHandler(this.addSingleArticleToolStripMenuItem_Click);
            // 
            // addBulkArticlesToolStripMenuItem
            // 
            this.addBulkArticlesToolStripMenuItem.Name = "addBulkArticlesToolStripMenuItem";
            this.addBulkArticlesToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.addBulkArticlesToolStripMenuItem.Text = "Add Bulk Articles";
            this.addBulkArticlesToolStripMenuItem.Click += new System.EventHandler(this.addBulkArticlesToolStripMenuItem_Click);
            // 
            // manageCategoryToolStripMenuItem
            // 
            this.manageCategoryToolStripMenuItem.Name = "manageCategoryToolStripMenuItem";
            this.manageCategoryToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.manageCategoryToolStripMenuItem.Text = "Manage Category";
            this.manageCategoryToolStripMenuItem.Click += new System.EventHandler(this.manageCategoryToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // resourcesToolStripMenuItem
            // 
            this.resourcesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.belbezoToolStripMenuItem,
            this.pLRArticlesToolStripMenuItem});
            this.resourcesToolStripMenuItem.Name = "resourcesToolStripMenuItem";
            this.resourcesToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.resourcesToolStripMenuItem.Text = "Resources";
            // 
            // belbezoToolStripMenuItem
            // 
            this.belbezoToolStripMenuItem.Name = "belbezoToolStripMenuItem";
            this.belbezoToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.belbezoToolStripMenuItem.Text = "Belbezo ";
            this.belbezoToolStripMenuItem.Click += new System.EventHandler(this.belbezoToolStripMenuItem_Click);
            // 
            // pLRArticlesToolStripMenuItem
            // 
            this.pLRArticlesToolStripMenuItem.Name = "pLRArticlesToolStripMenuItem";
            this.pLRArticlesToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.pLRArticlesToolStripMenuItem.Text = "PLR Articles";
            this.pLRArticlesToolStripMenuItem.Click += new System.EventHandler(this.pLRArticlesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tutorialToolStripMenuItem,
            this.contactUsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // tutorialToolStripMenuItem
            // 
            this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
            this.tutorialToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.tutorialToolStripMenuItem.Text = "Tutorial";
            this.tutorialToolStripMenuItem.Click += new System.EventHandler(this.tutorialToolStripMenuItem_Click);
            // 
            // contactUsToolStripMenuItem
            // 
            this.contactUsToolStripMenuItem.Name = "contactUsToolStripMenuItem";
            this.contactUsToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.contactUsToolStripMenuItem.Text = "Contact Us";
            this.contactUsToolStripMenuItem.Click += new System.EventHandler(this.contactUsToolStripMenuItem_Click);
            // 
            // PnlCategory
            // 
            this.PnlCategory.Controls.Add(this.LblCategory);
            this.PnlCategory.Controls.Add(this.lstCat);
            this.PnlCategory.Location = new System.Drawing.Point(13, 39);
            this.PnlCategory.Name = "PnlCategory";
            this.PnlCategory.Size = new System.Drawing.Size(187, 267);
            this.PnlCategory.TabIndex = 1;
            // 
            // LblCategory
            // 
            this.LblCategory.AutoSize = true;
            this.LblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblCategory.ForeColor = System.Drawing.Color.Black;
            this.LblCategory.Location = new System.Drawing.Point(4, 13);
            this.LblCategory.Name = "LblCategory";
            this.LblCategory.Size = new System.Drawing.Size(132, 16);
            this.LblCategory.TabIndex = 1;
            this.LblCategory.Text = "Select Categories";
            // 
            // lstCat
            // 
            this.lstCat.FormattingEnabled = true;
            this.lstCat.Location = new System.Drawing.Point(5, 41);
            this.lstCat.Name = "lstCat";
            this.lstCat.Size = new System.Drawing.Size(180, 212);
            this.lstCat.TabIndex = 0;
            this.lstCat.SelectedIndexChanged += new System.EventHandler(this.lstCat_SelectedIndexChanged);
            // 
            // PnlSubCategory
            // 
            this.PnlSubCategory.Controls.Add(this.lstSubCat);
            this.PnlSubCategory.Controls.Add(this.lblSubCategory);
            this.PnlSubCategory.Location = new System.Drawing.Point(12, 320);
            this.PnlSubCategory.Name = "PnlSubCategory";
            this.PnlSubCategory.Size = new System.Drawing.Size(187, 175);
            this.PnlSubCategory.TabIndex = 2;
            // 
            // lstSubCat
            // 
            this.lstSubCat.FormattingEnabled = true;
            this.lstSubCat.Location = new System.Drawing.Point(5, 26);
            this.lstSubCat.Name = "lstSubCat";
            this.lstSubCat.Size = new System.Drawing.Size(177, 134);
            this.lstSubCat.TabIndex = 1;
            this.lstSubCat.SelectedIndexChanged += new System.EventHandler(this.lstSubCat_SelectedIndexChanged);
            // 
            // lblSubCategory
            // 
            this.lblSubCategory.AutoSize = true;
            this.lblSubCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubCategory.Location = new System.Drawing.Point(5, 7);
            this.lblSubCategory.Name = "lblSubCategory";
            this.lblSubCategory.Size = new System.Drawing.Size(115, 16);
            this.lblSubCategory.TabIndex = 0;
            this.lblSubCategory.Text = "Sub Categories";
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.Location = new System.Drawing.Point(24, 515);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(57, 16);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "Search";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(13, 541);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(175, 20);
            this.txtSearch.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(20, 567);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(122, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search Now";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gbStatistic
            // 
            this.gbStatistic.Controls.Add(this.lblStatistic);
            this.gbStatistic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbStatistic.Location = new System.Drawing.Point(15, 598);
            this.gbStatistic.Name = "gbStatistic";
            this.gbStatistic.Size = new System.Drawing.Size(182, 56);
            this.gbStatistic.TabIndex = 6;
            this.gbStatistic.TabStop = false;
            this.gbStatistic.Text = "Statistic";
            // 
            // lblStatistic
            // 
            this.lblStatistic.AutoSize = true;
            this.lblStatistic.Location = new System.Drawing.Point(10, 26);
            this.lblStatistic.Name = "lblStatistic";
            this.lblStatistic.Size = new System.Drawing.Size(99, 16);
            this.lblStatistic.TabIndex = 0;
            this.lblStatistic.Text = "Total Articles: 0";
            // 
            // tcArticle
            // 
            this.tcArticle.Controls.Add(this.tpArticles);
            this.tcArticle.Controls.Add(this.tpSearch);
            this.tcArticle.HotTrack = true;
            this.tcArticle.Location = new System.Drawing.Point(243, 53);
            this.tcArticle.Name = "tcArticle";
            this.tcArticle.SelectedIndex = 0;
            this.tcArticle.Size = new System.Drawing.Size(506, 212);
            this.tcArticle.TabIndex = 7;
            this.tcArticle.Leave += new System.EventHandler(this.tcArticle_Leave);
            // 
            // tpArticles
            // 
            this.tpArticles.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpArticles.Controls.Add(this.lstArticle);
            this.tpArticles.Location = new System.Drawing.Point(4, 22);
            this.tpArticles.Name = "tpArticles";
            this.tpArticles.Padding = new System.Windows.Forms.Padding(3);
            this.tpArticles.Size = new System.Drawing.Size(498, 186);
            this.tpArticles.TabIndex = 0;
            this.tpArticles.Text = "List Of Articles";
            // 
            // lstArticle
            // 
            this.lstArticle.FormattingEnabled = true;
            this.lstArticle.Location = new System.Drawing.Point(0, 0);
            this.lstArticle.Name = "lstArticle";
            this.lstArticle.ScrollAlwaysVisible = true;
            this.lstArticle.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstArticle.Size = new System.Drawing.Size(495, 186);
            this.lstArticle.TabIndex = 0;
            this.lstArticle.SelectedIndexChanged += new System.EventHandler(this.lstArticle_SelectedIndexChanged);
            // 
            // tpSearch
            // 
            this.tpSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tpSearch.Controls.Add(this.lstSearch);
            this.tpSearch.ForeColor = System.Drawing.SystemColors.Control;
            this.tpSearch.Location = new System.Drawing.Point(4, 22);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tpSearch.Size = new System.Drawing.Size(498, 186);
            this.tpSearch.TabIndex = 1;
            this.tpSearch.Text = "Search Results";
            // 
            // lstSearch
            // 
            this.lstSearch.FormattingEnabled = true;
            this.lstSearch.Location = new System.Drawing.Point(0, 0);
            this.lstSearch.Name = "lstSearch";
            this.lstSearch.ScrollAlwaysVisible = true;
            this.lstSearch.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSearch.Size = new System.Drawing.Size(495, 186);
            this.lstSearch.TabIndex = 0;
            this.lstSearch.SelectedIndexChanged += new System.EventHandler(this.lstSearch_SelectedIndexChanged);
            this.lstSearch.Leave += new System.EventHandler(this.lstSearch_Leave);
            // 
            // lblFullArticle
            // 
            this.lblFullArticle.AutoSize = true;
            this.lblFullArticle.BackColor = System.Drawing.Color.Transparent;
            this.lblFullArticle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFullArticle.Location = new System.Drawing.Point(244, 279);
            this.lblFullArticle.Name = "lblFullArticle";
            this.lblFullArticle.Size = new System.Drawing.Size(81, 16);
            this.lblFullArticle.TabIndex = 9;
            this.lblFullArticle.Text = "Full Article";
            // 
            // btnChangeCat
            // 
            this.btnChangeCat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeCat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeCat.Location = new System.Drawing.Point(334, 279);
            this.btnChangeCat.Name = "btnChangeCat";
            this.btnChangeCat.Size = new System.Drawing.Size(74, 37);
            this.btnChangeCat.TabIndex = 10;
            this.btnChangeCat.Text = "Change Category";
            this.btnChangeCat.UseVisualStyleBackColor = true;
            this.btnChangeCat.Click += new System.EventHandler(this.btnChangeCat_Click);
            // 
            // btnArticleFile
            // 
            this.btnArticleFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnArticleFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnArticleFile.Location = new System.Drawing.Point(419, 280);
            this.btnArticleFile.Name = "btnArticleFile";
            this.btnArticleFile.Size = new System.Drawing.Size(68, 36);
            this.btnArticleFile.TabIndex = 11;
            this.btnArticleFile.Text = "Open Article File";
            this.btnArticleFile.UseVisualStyleBackColor = true;
            this.btnArticleFile.Click += new System.EventHandler(this.btnArticleFile_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopy.Location = new System.Drawing.Point(590, 279);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(61, 37);
            this.btnCopy.TabIndex = 12;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT Category, ID FROM Category";
            this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet" +
                " OLEDB:Database Password=YOUR_DB_PASSWORD;";
            // 
            // oleDbInsertCommand1
            // 
            this.oleDbInsertCommand1.CommandText = "INSERT INTO `Category` (`Category`) VALUES (?)";
            this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
            this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Category", System.Data.OleDb.OleDbType.VarWChar, 0, "Category")});
            // 
            // oleDbUpdateCommand1
            // 
            this.oleDbUpdateCommand1.CommandText = "UPDATE `Category` SET `Category` = ? WHERE (((? = 1 AND `Category` IS NULL) OR (`C" +
                "ategory` = ?)) AND (`ID` = ?))";
            this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
            this.oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Category", System.Data.OleDb.OleDbType.VarWChar, 0, "Category"),
            new System.Data.OleDb.OleDbParameter("IsNull_Category", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "Category", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_Category", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Category", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbDeleteCommand1
            // 
            this.oleDbDeleteCommand1.CommandText = "DELETE FROM `Category` WHERE (((? = 1 AND `Category` IS NULL) OR (`Category` = ?))" +
                " AND (`ID` = ?))";
            this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
            this.oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("IsNull_Category", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "Category", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_Category", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, 0, 0, "Category", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, 0, 0, "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbDataAdapter1
            // 
            this.oleDbDataAdapter1.DeleteCommand = this.oleDbDeleteCommand1;
            this.oleDbDataAdapter1.InsertCommand = this.oleDbInsertCommand1;
            this.oleDbDataAdapter1.SelectCommand = this.oleDbSelectCommand1;
            this.oleDbDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Category", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("Category", "Category"),
                        new System.Data.Common.DataColumnMapping("ID", "ID")})});
            this.oleDbDataAdapter1.UpdateCommand = this.oleDbUpdateCommand1;
            // 
            // dataSet11
            // 
            this.dataSet11.DataSetName = "PLRDbDataSet";
            this.dataSet11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet12
            // 
            this.dataSet12.DataSetName = "PLRDbDataSet";
            this.dataSet12.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet13
            // 
            this.dataSet13.DataSetName = "PLRDbDataSet";
            this.dataSet13.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet14
            // 
            this.dataSet14.DataSetName = "PLRDbDataSet";
            this.dataSet14.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet15
            // 
            this.dataSet15.DataSetName = "PLRDbDataSet";
            this.dataSet15.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(657, 279);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 37);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete Article";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(515, 27);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(107, 23);
            this.btnSelectAll.TabIndex = 1;
            this.btnSelectAll.Text = "Select All Articles";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(645, 27);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 15;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txtArticle
            // 
            this.txtArticle.Location = new System.Drawing.Point(243, 327);
            this.txtArticle.Name = "txtArticle";
            this.txtArticle.Size = new System.Drawing.Size(502, 273);
            this.txtArticle.TabIndex = 16;
            this.txtArticle.Text = "";
            // 
            // btnSync
            // 
            this.btnSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSync.Location = new System.Drawing.Point(498, 278);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(86, 38);
            this.btnSync.TabIndex = 17;
            this.btnSync.Text = "Synchronize";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // PBbanner
            // 
            this.PBbanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBbanner.Image = global::PLR_Manager.Properties.Resources.contentpressor_banner;
            this.PBbanner.InitialImage = global::PLR_Manager.Properties.Resources.contentpressor_banner;
            this.PBbanner.Location = new System.Drawing.Point(243, 604);
            this.PBbanner.Name = "PBbanner";
            this.PBbanner.Size = new System.Drawing.Size(506, 50);
            this.PBbanner.TabIndex = 18;
            this.PBbanner.TabStop = false;
            this.PBbanner.Click += new System.EventHandler(this.PBbanner_Click);
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(758, 676);
            this.Controls.Add(this.PBbanner);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.txtArticle);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnArticleFile);
            this.Controls.Add(this.btnChangeCat);
            this.Controls.Add(this.lblFullArticle);
            this.Controls.Add(this.tcArticle);
            this.Controls.Add(this.gbStatistic);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.PnlSubCategory);
            this.Controls.Add(this.PnlCategory);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Content Pressor ";
            this.Load += new System.EventHandler(this.MainScreen_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.PnlCategory.ResumeLayout(false);
            this.PnlCategory.PerformLayout();
            this.PnlSubCategory.ResumeLayout(false);
            this.PnlSubCategory.PerformLayout();
            this.gbStatistic.ResumeLayout(false);
            this.gbStatistic.PerformLayout();
            this.tcArticle.ResumeLayout(false);
            this.tpArticles.ResumeLayout(false);
            this.tpSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBbanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSingleArticleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addBulkArticlesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manageCategoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel PnlCategory;
        private System.Windows.Forms.Label LblCategory;
        private System.Windows.Forms.ListBox lstCat;
        private System.Windows.Forms.Panel PnlSubCategory;
        private System.Windows.Forms.ListBox lstSubCat;
        private System.Windows.Forms.Label lblSubCategory;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox gbStatistic;
        private System.Windows.Forms.Label lblStatistic;
        private System.Windows.Forms.TabControl tcArticle;
        private System.Windows.Forms.TabPage tpArticles;
        private System.Windows.Forms.TabPage tpSearch;
        private System.Windows.Forms.Label lblFullArticle;
        private System.Windows.Forms.Button btnChangeCat;
        private System.Windows.Forms.Button btnArticleFile;
        private System.Windows.Forms.Button btnCopy;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
        private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
        private System.Windows.Forms.ListBox lstArticle;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListBox lstSearch;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.RichTextBox txtArticle;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.PictureBox PBbanner;
        private System.Windows.Forms.ToolStripMenuItem resourcesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem belbezoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pLRArticlesToolStripMenuItem;
        private Data.PLRDbDataSet dataSet11;
        private Data.PLRDbDataSet dataSet12;
        private Data.PLRDbDataSet dataSet13;
        private Data.PLRDbDataSet dataSet14;
        private Data.PLRDbDataSet dataSet15;
        private Data.PLRDbDataSet dataSet16;
        private Data.PLRDbDataSet dataSet17;
        private Data.PLRDbDataSet dataSet18;


    }
}
