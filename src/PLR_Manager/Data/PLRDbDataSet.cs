using System;
using System.Data;

namespace PLR_Manager.Data
{
    /// <summary>
    /// The data set of every form: the Articles, Category and SubCategory tables of PLRDb, in that
    /// order, with their columns in the database's order.
    /// </summary>
    public class PLRDbDataSet : DataSet
    {
        public PLRDbDataSet()
        {
            DataSetName = "PLRDbDataSet";
            AddTable("Articles", "Category", "SubCategory", "Title", "Description", "LastModifiedDate");
            AddTable("Category", "Category");
            AddTable("SubCategory", "Category", "SubCategory");
        }

        private void AddTable(string name, params string[] textColumns)
        {
            DataTable table = Tables.Add(name);
            table.Columns.Add("ID", typeof(int));
            foreach (string column in textColumns)
            {
                table.Columns.Add(column, typeof(string));
            }
        }
    }
}
