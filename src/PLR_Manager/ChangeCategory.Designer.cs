namespace PLR_Manager
{
    partial class ChangeCategory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PnlCategory = new System.Windows.Forms.Panel();
            this.PnlSubCategory = new System.Windows.Forms.Panel();
            this.lstSubCat = new System.Windows.Forms.ListBox();
            this.lblSubCategory = new System.Windows.Forms.Label();
            this.LblCategory = new System.Windows.Forms.Label();
            this.lstCat = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstSub = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblImportDoc = new System.Windows.Forms.Label();
            this.openFileDialog_Browse = new System.Windows.Forms.OpenFileDialog();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtOpenFile = new System.Windows.Forms.TextBox();
            this.dataSet14 = new PLR_Manager.Data.PLRDbDataSet();
            this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.oleDbDataAdapter1 = new System.Data.OleDb.OleDbDataAdapter();
            this.dataSet13 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet15 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet12 = new PLR_Manager.Data.PLRDbDataSet();
            this.dataSet11 = new PLR_Manager.Data.PLRDbDataSet();
            this.lblArticleTitle = new System.Windows.Forms.Label();
            this.txtArticleTitle = new System.Windows.Forms.TextBox();
            this.lblArticleContent = new System.Windows.Forms.Label();
            this.btnAddUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtArticleContent = new System.Windows.Forms.RichTextBox();
            this.PnlCategory.SuspendLayout();
            this.PnlSubCategory.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet11)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlCategory
            // 
            this.PnlCategory.BackColor = System.Drawing.SystemColors.Control;
            this.PnlCategory.Controls.Add(this.PnlSubCategory);
            this.PnlCategory.Controls.Add(this.LblCategory);
            this.PnlCategory.Controls.Add(this.lstCat);
            this.PnlCategory.Location = new System.Drawing.Point(19, 12);
            this.PnlCategory.Name = "PnlCategory";
            this.PnlCategory.Size = new System.Drawing.Size(187, 267);
            this.PnlCategory.TabIndex = 2;
            // 
            // PnlSubCategory
            // 
            this.PnlSubCategory.Controls.Add(this.lstSubCat);
            this.PnlSubCategory.Controls.Add(this.lblSubCategory);
            this.PnlSubCategory.Location = new System.Drawing.Point(0, 270);
            this.PnlSubCategory.Name = "PnlSubCategory";
            this.PnlSubCategory.Size = new System.Drawing.Size(187, 175);
            this.PnlSubCategory.TabIndex = 3;
            // 
            // lstSubCat
            // 
            this.lstSubCat.FormattingEnabled = true;
            this.lstSubCat.Location = new System.Drawing.Point(0, 25);
            this.lstSubCat.Name = "lstSubCat";
            this.lstSubCat.Size = new System.Drawing.Size(177, 134);
            this.lstSubCat.TabIndex = 1;
            // 
            // lblSubCategory
            // 
            this.lblSubCategory.AutoSize = true;
            this.lblSubCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubCategory.Location = new System.Drawing.Point(13, 10);
            this.lblSubCategory.Name = "lblSubCategory";
            this.lblSubCategory.Size = new System.Drawing.Size(93, 13);
            this.lblSubCategory.TabIndex = 0;
            this.lblSubCategory.Text = "Sub Categories";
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.lstSub);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(22, 291);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(187, 175);
            this.panel1.TabIndex = 3;
            // 
            // lstSub
            // 
            this.lstSub.FormattingEnabled = true;
            this.lstSub.Location = new System.Drawing.Point(3, 29);
            this.lstSub.Name = "lstSub";
            this.lstSub.Size = new System.Drawing.Size(177, 134);
            this.lstSub.TabIndex = 1;
            this.lstSub.SelectedIndexChanged += new System.EventHandler(this.lstSub_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sub Categories";
            // 
            // lblImportDoc
            // 
            this.lblImportDoc.AutoSize = true;
            this.lblImportDoc.BackColor = System.Drawing.Color.Transparent;
            this.lblImportDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportDoc.Location = new System.Drawing.Point(249, 25);
            this.lblImportDoc.Name = "lblImportDoc";
            this.lblImportDoc.Size = new System.Drawing.Size(0, 16);
            this.lblImportDoc.TabIndex = 4;
            this.lblImportDoc.Visible = false;
            // 
            // openFileDialog_Browse
            // 
            this.openFileDialog_Browse.FileName = "openFileDialog1";
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new System.Drawing.Point(229, 128);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(10, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Visible = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtOpenFile
            // 
            this.txtOpenFile.Location = new System.Drawing.Point(229, 102);
            this.txtOpenFile.Name = "txtOpenFile";
            this.txtOpenFile.ReadOnly = true;
            this.txtOpenFile.Size = new System.Drawing.Size(10, 20);
            this.txtOpenFile.TabIndex = 6;
            this.txtOpenFile.Visible = false;
            // 
            // dataSet14
            // 
            this.dataSet14.DataSetName = "PLRDbDataSet";
            this.dataSet14.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // oleDbDeleteCommand1
            // 
            this.oleDbDeleteCommand1.CommandText = "DELETE FROM `Category` WHERE (((? = 1 AND `Category` IS NULL) OR (`Category` = ?)) AND (`ID` = ?))";
            this.oleDbDeleteCommand1.Connection = this.oleDbConnection1;
            this.oleDbDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("IsNull_Category", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Category", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_Category", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Category", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbConnection1
            // 
            this.oleDbConnection1.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\DATA\\\\PLRDb.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD;";
            // 
            // oleDbUpdateCommand1
            // 
            this.oleDbUpdateCommand1.CommandText = "UPDATE `Category` SET `Category` = ? WHERE (((? = 1 AND `Category` IS NULL) OR (`Category` = ?)) AND (`ID` = ?))";
            this.oleDbUpdateCommand1.Connection = this.oleDbConnection1;
            this.oleDbUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Category", System.Data.OleDb.OleDbType.VarWChar, 0, "Category"),
            new System.Data.OleDb.OleDbParameter("IsNull_Category", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "Category", System.Data.DataRowVersion.Original, true, null),
            new System.Data.OleDb.OleDbParameter("Original_Category", System.Data.OleDb.OleDbType.VarWChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Category", System.Data.DataRowVersion.Original, null),
            new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null)});
            // 
            // oleDbInsertCommand1
            // 
            this.oleDbInsertCommand1.CommandText = "INSERT INTO `Category` (`Category`) VALUES (?)";
            this.oleDbInsertCommand1.Connection = this.oleDbConnection1;
            this.oleDbInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Category", System.Data.OleDb.OleDbType.VarWChar, 0, "Category")});
            // 
            // oleDbSelectCommand1
            // 
            this.oleDbSelectCommand1.CommandText = "SELECT Category, ID FROM Category";
            this.oleDbSelectCommand1.Connection = this.oleDbConnection1;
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
            // dataSet13
            // 
            this.dataSet13.DataSetName = "PLRDbDataSet";
            this.dataSet13.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet15
            // 
            this.dataSet15.DataSetName = "PLRDbDataSet";
            this.dataSet15.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet12
            // 
            this.dataSet12.DataSetName = "PLRDbDataSet";
            this.dataSet12.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSet11
            // 
            this.dataSet11.DataSetName = "PLRDbDataSet";
            this.dataSet11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblArticleTitle
            // 
            this.lblArticleTitle.AutoSize = true;
            this.lblArticleTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblArticleTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArticleTitle.Location = new System.Drawing.Point(249, 30);
            this.lblArticleTitle.Name = "lblArticleTitle";
            this.lblArticleTitle.Size = new System.Drawing.Size(87, 16);
            this.lblArticleTitle.TabIndex = 7;
            this.lblArticleTitle.Text = "Article Title";
            // 
            // txtArticleTitle
            // 
            this.txtArticleTitle.Location = new System.Drawing.Point(252, 60);
            this.txtArticleTitle.Name = "txtArticleTitle";
            this.txtArticleTitle.Size = new System.Drawing.Size(328, 20);
            this.txtArticleTitle.TabIndex = 8;
            // 
            // lblArticleContent
            // 
            this.lblArticleContent.AutoSize = true;
            this.lblArticleContent.BackColor = System.Drawing.Color.Transparent;
            this.lblArticleContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArticleContent.Location = new System.Drawing.Point(249, 118);
            this.lblArticleContent.Name = "lblArticleContent";
            this.lblArticleContent.Size = new System.Drawing.Size(108, 16);
            this.lblArticleContent.TabIndex = 9;
            this.lblArticleContent.Text = "Article Content";
            // 
            // btnAddUpdate
            // 
            this.btnAddUpdate.Location = new System.Drawing.Point(252, 410);
            this.btnAddUpdate.Name = "btnAddUpdate";
            this.btnAddUpdate.Size = new System.Drawing.Size(134, 23);
            this.btnAddUpdate.TabIndex = 11;
            this.btnAddUpdate.Text = "Add/Update";
            this.btnAddUpdate.UseVisualStyleBackColor = true;
            this.btnAddUpdate.Click += new System.EventHandler(this.btnAddUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(481, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(99, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtArticleContent
            // 
            this.txtArticleContent.Location = new System.Drawing.Point(252, 153);
            this.txtArticleContent.Name = "txtArticleContent";
            this.txtArticleContent.Size = new System.Drawing.Size(328, 225);
            this.txtArticleContent.TabIndex = 13;
            this.txtArticleContent.Text = "";
            // 
            // ChangeCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(661, 504);
            this.Controls.Add(this.txtArticleContent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAddUpdate);
            this.Controls.Add(this.lblArticleContent);
            this.Controls.Add(this.txtArticleTitle);
            this.Controls.Add(this.lblArticleTitle);
            this.Controls.Add(this.txtOpenFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblImportDoc);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PnlCategory);
            this.Name = "ChangeCategory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Category";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangeCategory_FormClosing);
            this.Load += new System.EventHandler(this.ChangeCategory_Load);
            this.PnlCategory.ResumeLayout(false);
            this.PnlCategory.PerformLayout();
            this.PnlSubCategory.ResumeLayout(false);
            this.PnlSubCategory.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet11)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel PnlCategory;
        private System.Windows.Forms.Label LblCategory;
        private System.Windows.Forms.ListBox lstCat;
        private System.Windows.Forms.Panel PnlSubCategory;
        private System.Windows.Forms.ListBox lstSubCat;
        private System.Windows.Forms.Label lblSubCategory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox lstSub;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblImportDoc;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Browse;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtOpenFile;
        private PLR_Manager.Data.PLRDbDataSet dataSet14;
        private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
        private System.Data.OleDb.OleDbConnection oleDbConnection1;
        private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
        private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
        private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
        private System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter1;
        private PLR_Manager.Data.PLRDbDataSet dataSet13;
        private PLR_Manager.Data.PLRDbDataSet dataSet15;
        private PLR_Manager.Data.PLRDbDataSet dataSet12;
        private PLR_Manager.Data.PLRDbDataSet dataSet11;
        private System.Windows.Forms.Label lblArticleTitle;
        private System.Windows.Forms.TextBox txtArticleTitle;
        private System.Windows.Forms.Label lblArticleContent;
        private System.Windows.Forms.Button btnAddUpdate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RichTextBox txtArticleContent;
    }
}
