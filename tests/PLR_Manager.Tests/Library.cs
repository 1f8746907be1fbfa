using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PLR_Manager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PLR_Manager.Tests
{
    /// <summary>
    /// A library of its own for one test: the database made from PLRDb.sql in a temporary
    /// folder, which is also the working folder, so the article root C:\\PLR lands inside it.
    /// </summary>
    public sealed class Library : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "plr-" + Guid.NewGuid().ToString("N"));
        private readonly string _previousFolder = Environment.CurrentDirectory;

        public Library(bool unlocked = true)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "DATA"));
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PLRDb.sql"))
                + (unlocked ? "UPDATE License SET SoftwareUnlockFlag = 1;" : ""));
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            Environment.CurrentDirectory = Folder;
        }

        /// <summary>Runs SQL on the database with the sqlite3 shell; its output, one row a line.</summary>
        public string Sql(string sql)
        {
            ProcessStartInfo start = new ProcessStartInfo("sqlite3", "\"" + Path.Combine(Folder, "DATA", "PLRDb.mdb") + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (Process sqlite = Process.Start(start))
            {
                sqlite.StandardInput.Write(sql);
                sqlite.StandardInput.Close();
                string output = sqlite.StandardOutput.ReadToEnd().Trim();
                sqlite.WaitForExit();
                return output;
            }
        }

        /// <summary>A file under the article root, named as the program names it.</summary>
        public static string ArticleFile(string category, string file = "")
        {
            return Path.Combine("C:\\\\PLR", "Articles") + "\\" + category + (file == "" ? "" : "\\" + file);
        }

        public void AddCategory(string category, params string[] subCategories)
        {
            Sql("INSERT INTO Category (Category) VALUES ('" + category + "');"
                + string.Concat(subCategories.Select(s => "INSERT INTO SubCategory (Category, SubCategory) VALUES ('" + category + "', '" + s + "');")));
            Directory.CreateDirectory(ArticleFile(category));
        }

        /// <summary>An article's row and its .txt file.</summary>
        public void AddArticle(string category, string subCategory, string title, string text)
        {
            Sql("INSERT INTO Articles (Category, SubCategory, Title, Description, LastModifiedDate) VALUES ('"
                + category + "', '" + subCategory + "', '" + title + "', '" + text + "', '1/1/2026');");
            Directory.CreateDirectory(ArticleFile(category));
            File.WriteAllText(ArticleFile(category, title + ".txt"), text);
        }

        /// <summary>Makes a .doc or .docx beside a .txt of the same text with LibreOffice.</summary>
        public static void ConvertWithLibreOffice(string folder, string txtFile, string format)
        {
            string profile = "-env:UserInstallation=file://" + Path.Combine(Path.GetTempPath(), "test-profile");
            using (Process soffice = Process.Start(new ProcessStartInfo("soffice",
                profile + " --headless --convert-to " + format + " --outdir \"" + folder + "\" \"" + txtFile + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                soffice.StandardOutput.ReadToEnd();
                soffice.WaitForExit();
            }
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Environment.CurrentDirectory = _previousFolder;
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>Drives the forms as a user does and answers their message boxes.</summary>
    public static class Ui
    {
        public static MainScreen OpenMainScreen()
        {
            MainScreen main = new MainScreen();
            main.Show();
            return main;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>Clicks an item of the main screen's menu, found by the names of its menu and its own.</summary>
        public static void ClickMenu(Form form, string menu, string item)
        {
            ((ToolStripMenuItem)form.MainMenuStrip.Items[menu]).DropDownItems[item].PerformClick();
        }

        /// <summary>Selects only the items with these texts, as a click (and Ctrl+click) does.</summary>
        public static void Pick(ListBox list, params string[] texts)
        {
            list.ClearSelected();
            foreach (string text in texts)
            {
                list.SetSelected(list.FindStringExact(text), true);
            }
        }

        public static string[] Texts(ListBox list)
        {
            return list.Items.Cast<object>().Select(list.GetItemText).ToArray();
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// Runs the action and returns the texts of the message boxes it shows, each closed as it
        /// comes (a Yes/No question answered as told). A modal dialog of type T that the action
        /// opens is handed to onDialog.
        /// </summary>
        public static List<string> Messages<T>(Action action, Action<T> onDialog, bool answerYes = true) where T : Form
        {
            List<string> seen = new List<string>();
            Timer messageTimer = new Timer { Interval = 50 };
            messageTimer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null && form.Visible && form.DialogResult == DialogResult.None)
                    {
                        seen.Add((string)text.GetValue(form));
                        bool question = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form) == MessageBoxButtons.YesNo;
                        form.DialogResult = !question ? DialogResult.OK : answerYes ? DialogResult.Yes : DialogResult.No;
                    }
                }
            };
            Timer dialogTimer = new Timer { Interval = 100 };
            dialogTimer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null && onDialog != null)
                {
                    dialogTimer.Stop();
                    onDialog(dialog);
                }
            };
            messageTimer.Start();
            dialogTimer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                messageTimer.Dispose();
                dialogTimer.Dispose();
            }
            return seen;
        }

        public static List<string> Messages(Action action, bool answerYes = true)
        {
            return Messages<Form>(action, null, answerYes);
        }
    }
}
