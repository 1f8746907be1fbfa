/*
 * Each test drives the main screen the way a user does, against a fresh library built by Library:
 * it adds categories and articles (database rows plus .txt files), opens MainScreen, then clicks
 * buttons and picks list items through Ui. The checks cover list contents, the text in the article
 * pane, the texts of the message boxes Ui.Messages answers, database rows read back through the
 * sqlite3 shell, and the article files on disk. Every test disposes its Library, which closes the
 * open forms and restores the working folder. Tests run one at a time because they share that
 * working folder and the DataDirectory setting.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PLR_Manager.Tests
{
    public class MainScreenTests
    {
        /// <summary>
        /// The rich text box txtArticle is the article pane. Tests compare its text with an
        /// article's stored description or with the edited file.
        /// </summary>
        private static string ShownText(MainScreen main)
        {
            return Ui.Find<RichTextBox>(main, "txtArticle").Text;
        }

        [Fact]
        public void BrowseListsACategorysOwnArticlesThenASubcategorysThenShowsAnArticlesText()
        {
            // Library() defaults to unlocked, so the License row has SoftwareUnlockFlag = 1.
            using (Library library = new Library())
            {
                // Both categories get a subcategory named "Fitness". Food's "Oats" is filed under
                // Fitness, so it must stay out of Health's Fitness list at the assertion after the
                // second pick.
                library.AddCategory("Health", "Fitness");
                library.AddCategory("Food", "Fitness");
                library.AddArticle("Food", "Fitness", "Oats", "Eat oats.");
                library.AddArticle("Health", "None", "Walk", "Walk daily.");
                library.AddArticle("Health", "Fitness", "Run", "Run weekly.");
                library.AddArticle("Health", "Fitness", "Swim", "Swim often.");
                MainScreen main = Ui.OpenMainScreen();
                ListBox articles = Ui.Find<ListBox>(main, "lstArticle");

                // Picking the category alone lists only its articles with subcategory "None"
                // ("Walk"). Run and Swim only appear once the subcategory is picked too.
                Ui.Pick(Ui.Find<ListBox>(main, "lstCat"), "Health");
                Assert.Equal(new[] { "Fitness" }, Ui.Texts(Ui.Find<ListBox>(main, "lstSubCat")));
                Assert.Equal(new[] { "Walk" }, Ui.Texts(articles));

                Ui.Pick(Ui.Find<ListBox>(main, "lstSubCat"), "Fitness");
                Assert.Equal(new[] { "Run", "Swim" }, Ui.Texts(articles));

                Ui.Pick(articles, "Swim");
                Assert.Equal("Swim often.", ShownText(main));
            }
        }

        [Fact]
        public void SearchFindsTitlesAndTextsOfEachTermOnceAndShowsThePickedResult()
        {
            using (Library library = new Library())
            {
                library.AddCategory("Health");
                // "Diet Tips" exists in two categories. "All" is never passed to AddCategory;
                // AddArticle creates its folder.
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                library.AddArticle("Health", "None", "Diet Tips", "Eat less.");
                library.AddArticle("Health", "None", "Good Night", "Sleep early.");
                library.AddArticle("Health", "None", "Walk", "Walk daily.");
                MainScreen main = Ui.OpenMainScreen();
                // The comma splits the box into two terms. "diet" matches a title with different
                // case, and "sleep" matches only the text "Sleep early.", so both titles and texts
                // are searched. "Diet Tips" is still listed once.
                Ui.Find<TextBox>(main, "txtSearch").Text = "diet,sleep";

                // An empty list means the search showed no message box at all.
                Assert.Empty(Ui.Messages(() => Ui.Click(main, "btnSearch")));
                ListBox results = Ui.Find<ListBox>(main, "lstSearch");
                Assert.Equal("tpSearch", Ui.Find<TabControl>(main, "tcArticle").SelectedTab.Name);
                Assert.Equal(new[] { "Diet Tips", "Good Night" }, Ui.Texts(results));
                // With no pick made, the pane shows the "All" copy of "Diet Tips" ("Eat well."),
                // not the Health one.
                Assert.Equal("Eat well.", ShownText(main));

                Ui.Pick(results, "Good Night");
                Assert.Equal("Sleep early.", ShownText(main));

                Ui.Find<TextBox>(main, "txtSearch").Text = "";
                Assert.Equal(new[] { "Please enter the search keyword" }, Ui.Messages(() => Ui.Click(main, "btnSearch")));
                Ui.Find<TextBox>(main, "txtSearch").Text = "gardening";
                // A term that matches nothing also empties the result list, as the next assertion
                // checks.
                Assert.Equal(new[] { "No articles present" }, Ui.Messages(() => Ui.Click(main, "btnSearch")));
                Assert.Empty(results.Items);
            }
        }

        [Fact]
        public void SelectAllSelectsEveryItemOfTheActiveTabsList()
        {
            using (Library library = new Library())
            {
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                library.AddArticle("All", "None", "Diet Plans", "Plan meals.");
                library.AddArticle("All", "None", "Walk", "Walk daily.");
                MainScreen main = Ui.OpenMainScreen();

                // The article tab is active at opening, so Select All marks all 3 articles. After
                // the search the search tab is active, and only the 2 "Diet" results get selected.
                Ui.Click(main, "btnSelectAll");
                Assert.Equal(3, Ui.Find<ListBox>(main, "lstArticle").SelectedItems.Count);

                Ui.Find<TextBox>(main, "txtSearch").Text = "diet";
                Ui.Click(main, "btnSearch");
                Ui.Click(main, "btnSelectAll");
                Assert.Equal(2, Ui.Find<ListBox>(main, "lstSearch").SelectedItems.Count);
            }
        }

        [Fact]
        public void CopyPutsTheShownTextOnTheClipboardAndRefusesBlankText()
        {
            using (Library library = new Library())
            {
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                MainScreen main = Ui.OpenMainScreen();

                // No article is picked, yet "Eat well." is copied, so the opening screen already
                // shows the only article's text.
                Assert.Equal(new[] { "Article content is copied to clipboard" }, Ui.Messages(() => Ui.Click(main, "btnCopy")));
                Assert.Equal("Eat well.", Clipboard.GetText());

                // Clearing the pane by hand is enough to make Copy refuse.
                Ui.Find<RichTextBox>(main, "txtArticle").Text = "";
                Assert.Equal(new[] { "Article content is blank, copy operation is not applicable" }, Ui.Messages(() => Ui.Click(main, "btnCopy")));
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedArticlesRowsAndFilesAndNeedsASelection()
        {
            using (Library library = new Library())
            {
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                library.AddArticle("All", "None", "Walk", "Walk daily.");
                library.AddArticle("All", "None", "Good Night", "Sleep early.");
                MainScreen main = Ui.OpenMainScreen();
                ListBox articles = Ui.Find<ListBox>(main, "lstArticle");
                TabControl tabs = Ui.Find<TabControl>(main, "tcArticle");
                // The search leaves "Walk" in the search tab. That stale result is what the later
                // delete on tab 1 runs into.
                Ui.Find<TextBox>(main, "txtSearch").Text = "walk";
                Ui.Click(main, "btnSearch");
                // Index 0 is the article tab, and index 1 is the search tab (tpSearch).
                tabs.SelectedIndex = 0;

                articles.ClearSelected();
                Assert.Equal(new[] { "Please select the file to delete" }, Ui.Messages(() => Ui.Click(main, "btnDelete")));

                // Yes is the default answer, so the confirmation question is accepted.
                Ui.Pick(articles, "Diet Tips", "Walk");
                Assert.Equal(new[] { "Are you sure to delete this article?", "Selected Files have been successfully deleted" },
                    Ui.Messages(() => Ui.Click(main, "btnDelete")));
                // Sql returns one row per line, so a single remaining row reads as just its title.
                Assert.Equal("Good Night", library.Sql("SELECT Title FROM Articles;"));
                Assert.False(File.Exists(Library.ArticleFile("All", "Diet Tips.txt")));
                Assert.False(File.Exists(Library.ArticleFile("All", "Walk.txt")));
                Assert.Equal(new[] { "Good Night" }, Ui.Texts(articles));
                // The delete also refreshes the article list and the total count.
                Assert.Equal("Total Articles: 1", Ui.Find<Label>(main, "lblStatistic").Text);

                // The search result "Walk" is gone from the table; deleting it fails, and a later
                // delete still works.
                tabs.SelectedIndex = 1;
                Assert.Equal(new[] { "Are you sure to delete this article?", "Error while deleting the file." },
                    Ui.Messages(() => Ui.Click(main, "btnDelete")));
                tabs.SelectedIndex = 0;
                // Only "Good Night" is left on the article tab. Deleting again removes it, so the
                // table ends empty.
                Assert.Equal(new[] { "Are you sure to delete this article?", "Selected Files have been successfully deleted" },
                    Ui.Messages(() => Ui.Click(main, "btnDelete")));
                Assert.Equal("", library.Sql("SELECT Title FROM Articles;"));
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedSearchResultsOnceTheFocusHasLeftTheirList()
        {
            using (Library library = new Library())
            {
                library.AddCategory("Health");
                library.AddArticle("All", "None", "Green Tea", "Brew it.");
                library.AddArticle("All", "None", "Run", "Run weekly.");
                library.AddArticle("All", "None", "Night Walk", "Walk at dusk.");
                library.AddArticle("Health", "None", "Walk", "Walk daily.");
                MainScreen main = Ui.OpenMainScreen();
                Ui.Find<TextBox>(main, "txtSearch").Text = "tea,run";
                Ui.Click(main, "btnSearch");

                // A mouse click on a button takes the focus from the result list first.
                Ui.Find<ListBox>(main, "lstSearch").Focus();
                // Focus moves to each button before it is clicked, matching the order a mouse
                // click produces.
                Ui.Find<Button>(main, "btnSelectAll").Focus();
                Ui.Click(main, "btnSelectAll");
                Ui.Find<Button>(main, "btnDelete").Focus();
                var messages = Ui.Messages(() => Ui.Click(main, "btnDelete"));

                // The third message is the same text a search with no match shows. "tea" and "run"
                // now match nothing left.
                Assert.Equal(new[] { "Are you sure to delete this article?", "Selected Files have been successfully deleted", "No articles present" }, messages);
                // Rows come back newline-separated, in the order sqlite3 returns them.
                Assert.Equal("Night Walk\nWalk", library.Sql("SELECT Title FROM Articles;"));
                Assert.False(File.Exists(Library.ArticleFile("All", "Green Tea.txt")));
                Assert.False(File.Exists(Library.ArticleFile("All", "Run.txt")));

                // "Walk" is deleted from its own category, not from that of "Night Walk".
                Ui.Find<TextBox>(main, "txtSearch").Text = "walk";
                Ui.Click(main, "btnSearch");
                // "walk" finds both "Night Walk" (All) and "Walk" (Health). Only "Walk" is picked,
                // and its Health file is the one that must go.
                Ui.Pick(Ui.Find<ListBox>(main, "lstSearch"), "Walk");
                Assert.Equal(new[] { "Are you sure to delete this article?", "Selected Files have been successfully deleted" },
                    Ui.Messages(() => Ui.Click(main, "btnDelete")));
                Assert.Equal("Night Walk", library.Sql("SELECT Title FROM Articles;"));
                Assert.False(File.Exists(Library.ArticleFile("Health", "Walk.txt")));
            }
        }

        [Fact]
        public void DeleteAnsweredNoKeepsTheArticle()
        {
            using (Library library = new Library())
            {
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                MainScreen main = Ui.OpenMainScreen();

                // With answerYes false, the confirmation question gets No. No pick is made, so
                // this relies on the selection present at opening, as the Copy test does.
                Ui.Messages(() => Ui.Click(main, "btnDelete"), answerYes: false);
                Assert.Equal("Diet Tips", library.Sql("SELECT Title FROM Articles;"));
                Assert.True(File.Exists(Library.ArticleFile("All", "Diet Tips.txt")));
            }
        }

        [Fact]
        public void OpenArticleFileStopsOnAMissingFolderAndOnATitleInTwoCategories()
        {
            using (Library library = new Library())
            {
                library.AddCategory("Health");
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                library.AddArticle("Health", "None", "Diet Tips", "Eat less.");
                MainScreen main = Ui.OpenMainScreen();
                // The "All" folder is removed after the screen opens. Open Article File then
                // reports its path, built the way ArticleFile builds it.
                Directory.Delete(Library.ArticleFile("All"), true);

                Assert.Equal(new[] { "Folder does not exists at location: " + Library.ArticleFile("All") },
                    Ui.Messages(() => Ui.Click(main, "btnArticleFile")));

                // Searching "diet" lists the one title "Diet Tips", which has rows in two
                // categories. The button then refuses rather than choose between them.
                Ui.Find<TextBox>(main, "txtSearch").Text = "diet";
                Ui.Click(main, "btnSearch");
                Assert.Equal(new[] { "Can not open file. More than one article found with the name: Diet Tips" },
                    Ui.Messages(() => Ui.Click(main, "btnArticleFile")));
            }
        }

        [Fact]
        public void SynchronizeStoresTheEditedTextOfATxtAndOfADocxArticleFromEitherTab()
        {
            using (Library library = new Library())
            {
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                library.AddArticle("All", "None", "Walk", "Walk daily.");
                // The .txt is changed on disk only. Sync must read it back into both the pane and
                // the Description column.
                File.WriteAllText(Library.ArticleFile("All", "Diet Tips.txt"), "Eat well and slowly.");
                string folder = Path.Combine(library.Folder, "docx");
                Directory.CreateDirectory(folder);
                // LibreOffice writes Walk.docx beside this .txt. The article's own .txt is then
                // replaced by that .docx, so sync has to read a Word file.
                File.WriteAllText(Path.Combine(folder, "Walk.txt"), "Walk every morning.");
                Library.ConvertWithLibreOffice(folder, Path.Combine(folder, "Walk.txt"), "docx");
                File.Delete(Library.ArticleFile("All", "Walk.txt"));
                File.Copy(Path.Combine(folder, "Walk.docx"), Library.ArticleFile("All", "Walk.docx"));
                MainScreen main = Ui.OpenMainScreen();

                Assert.Equal(new[] { "Article synchronized successfully" }, Ui.Messages(() => Ui.Click(main, "btnSync")));
                Assert.Equal("Eat well and slowly.", ShownText(main));
                Assert.Equal("Eat well and slowly.", library.Sql("SELECT Description FROM Articles WHERE Title = 'Diet Tips';"));

                Ui.Pick(Ui.Find<ListBox>(main, "lstArticle"), "Walk");
                Assert.Equal(new[] { "Article synchronized successfully" }, Ui.Messages(() => Ui.Click(main, "btnSync")));
                // Text read from the .docx is trimmed before comparing, since the pane may carry
                // surrounding whitespace the database value lacks.
                Assert.Equal("Walk every morning.", ShownText(main).Trim());
                Assert.Equal("Walk every morning.", library.Sql("SELECT Description FROM Articles WHERE Title = 'Walk';"));

                File.WriteAllText(Library.ArticleFile("All", "Diet Tips.txt"), "Eat greens.");
                Ui.Find<TextBox>(main, "txtSearch").Text = "diet";
                Ui.Click(main, "btnSearch");
                // After a search the search tab is active, so sync works on the search result
                // rather than the article list.
                Assert.Equal(new[] { "Article synchronized successfully" }, Ui.Messages(() => Ui.Click(main, "btnSync")));
                Assert.Equal("Eat greens.", library.Sql("SELECT Description FROM Articles WHERE Title = 'Diet Tips';"));
            }
        }

        [Fact]
        public void ExitClosesTheMainScreen()
        {
            using (new Library())
            {
                MainScreen main = Ui.OpenMainScreen();
                // The menu and its item are found by their control names. Exit leaves the form
                // disposed.
                Ui.ClickMenu(main, "fileToolStripMenuItem", "exitToolStripMenuItem");
                Assert.True(main.IsDisposed);
            }
        }
    }
}
