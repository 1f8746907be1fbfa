using System.Windows.Forms;

namespace PLR_Manager
{
    /// <summary>
    /// The program's messages and confirmations, shown through MessageBox.
    /// </summary>
    public static class MyMessageBox
    {
        public static void Show(string text)
        {
            MessageBox.Show(text);
        }

        public static void Show(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }

        /// <summary>
        /// Asks a Yes/No question; true when the answer is Yes.
        /// </summary>
        public static bool ShowConfirm(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
