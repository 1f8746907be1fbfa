/*
 * xUnit tests drive the forms behind the File menu and the main screen's change-category button,
 * each inside a new Library that is disposed when the test ends. Tests act on controls by name,
 * then check the exact texts a click is expected to give, the rows read back through Library.Sql,
 * and article files at Library.ArticleFile paths, built from a category and optionally a file
 * name. The expected Sql strings put '|' between columns and a newline between rows, and an empty
 * string stands for no rows. Several tests seed 1999 or 2000 rows with a recursive SQL query to
 * reach the 2000-article limit.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PLR;
using Xunit;

namespace PLR_Manager.Tests
{
    public class FileMenuTests
    {
        /// <summary>
        /// OnDragDrop is protected on Control, so reflection calls it to raise the text box's
        /// DragDrop handlers as if one folder path, in FileDrop format, were dropped on it with
        /// Copy allowed and chosen; no mouse or drag loop is needed.
        /// </summary>
        private static void DropFolder(AddBulkArticle form, string folder)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { folder });
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form.txtArticleContent, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
        }

        [Fact]
        public void AddSingleArticleStoresItsRowAndFileAndTheMainScreenListsIt()
        {
            using (Library library = new Library())
            {
                library.AddCategory("Health", "Fitness");
                MainScreen main = Ui.OpenMainScreen();
                Ui.ClickMenu(main, "fileToolStripMenuItem", "addSingleArticleToolStripMenuItem");
                frmAddSingleArticle form = Ui.OpenForm<frmAddSingleArticle>();

                Ui.Find<TextBox>(form, "txtArticleContent").Text = "Run weekly.";
                // Content alone is not enough: with no title, and no category or subcategory
                // picked, the click is refused and the next line expects no row at all.
                Assert.Equal(new[] { "Please enter the article title and content" }, Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                Assert.Equal("", library.Sql("SELECT Title FROM Articles;"));

                Ui.Pick(Ui.Find<ListBox>(form, "lstCategory"), "Health");
                Ui.Pick(Ui.Find<ListBox>(form, "lstSubcategory"), "Fitness");
                Ui.Find<TextBox>(form, "txtTitle").Text = "Run";
                Assert.Equal(new[] { "Article added successfully" }, Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                Assert.Equal("Health|Fitness|Run|Run weekly.", library.Sql("SELECT Category, SubCategory, Title, Description FROM Articles;"));
                // The file is named from the title with a .txt extension under the category's
                // folder; the subcategory plays no part in the path.
                Assert.Equal("Run weekly.", File.ReadAllText(Library.ArticleFile("Health", "Run.txt")));
                Assert.Equal("", Ui.Find<TextBox>(form, "txtTitle").Text);

                form.Close();
                // Picking category then subcategory on the main screen must list the new title, so
                // the main screen reads the row written while the other form was open.
                Ui.Pick(Ui.Find<ListBox>(main, "lstCat"), "Health");
                Ui.Pick(Ui.Find<ListBox>(main, "lstSubCat"), "Fitness");
                Assert.Equal(new[] { "Run" }, Ui.Texts(Ui.Find<ListBox>(main, "lstArticle")));
            }
        }

        [Fact]
        public void AddSingleArticleRefusesABadTitleAnExistingFileAndTheLimit()
        {
            using (Library library = new Library())
            {
                library.AddArticle("All", "None", "Walk", "Walk daily.");
                // Rows 2 to 2000 make 1999 seeded rows, which with Walk fill the library to
                // exactly 2000.
                library.Sql("WITH RECURSIVE n(i) AS (SELECT 2 UNION ALL SELECT i + 1 FROM n WHERE i < 2000)"
                    + " INSERT INTO Articles (Category, SubCategory, Title, Description) SELECT 'Old', 'None', 'Old ' || i, 'x' FROM n;");
                MainScreen main = Ui.OpenMainScreen();
                Ui.ClickMenu(main, "fileToolStripMenuItem", "addSingleArticleToolStripMenuItem");
                frmAddSingleArticle form = Ui.OpenForm<frmAddSingleArticle>();
                Ui.Find<TextBox>(form, "txtArticleContent").Text = "Some text.";

                // "Walk, run" is refused for its comma although Walk exists, so the character
                // check runs before the duplicate check.
                Ui.Find<TextBox>(form, "txtTitle").Text = "Walk, run";
                Assert.Equal(new[] { "One of the Article title have characters like ',' , ' ' ', ' '\" ' " }, Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                // Walk is found as a duplicate in All with no category picked on the form, and the
                // duplicate message comes before the limit even though the library is already
                // full.
                Ui.Find<TextBox>(form, "txtTitle").Text = "Walk";
                Assert.Equal(new[] { "The article Walk already exists in the category All" }, Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                Ui.Find<TextBox>(form, "txtTitle").Text = "Swim";
                // Swim passes both earlier checks, so only the count of 2000 stops it; the refusal
                // also closes and disposes the form, and neither a row nor a file is left behind.
                Assert.Equal(new[] { "You cannot import more than 2000 articles" }, Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                Assert.True(form.IsDisposed);
                Assert.Equal("2000", library.Sql("SELECT COUNT(*) FROM Articles;"));
                Assert.False(File.Exists(Library.ArticleFile("All", "Swim.txt")));
            }
        }

        [Fact]
        public void AddBulkArticlesImportsADroppedFolderIntoTheChosenCategoryAndSubcategory()
        {
            using (Library library = new Library())
            {
                library.AddCategory("Fruit", "Orchard");
                // The folder gets four candidates: two text files, one with a comma in its name,
                // and two Word files.
                string folder = Path.Combine(library.Folder, "import");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "Apples.txt"), "An apple a day.");
                File.WriteAllText(Path.Combine(folder, "Figs, dried.txt"), "Sweet.");
                // The .txt for each Word file is written outside the import folder so it is not
                // imported itself; its text is what the expectations later find as the Description
                // of Pears and Plums.
                foreach (string[] word in new[] { new[] { "Pears", "docx" }, new[] { "Plums", "doc" } })
                {
                    string text = Path.Combine(library.Folder, word[0] + ".txt");
                    File.WriteAllText(text, word[0] + " are ripe.");
                    Library.ConvertWithLibreOffice(folder, text, word[1]);
                }
                MainScreen main = Ui.OpenMainScreen();
                Ui.ClickMenu(main, "fileToolStripMenuItem", "addBulkArticlesToolStripMenuItem");
                AddBulkArticle form = Ui.OpenForm<AddBulkArticle>();

                DropFolder(form, folder);
                // Dropping the folder fills the folder box with the folder's name alone, not its
                // full path.
                Assert.Equal("import", Ui.Find<TextBox>(form, "txtLocateFolder").Text);
                Ui.Pick(Ui.Find<ListBox>(form, "lstCategory"), "Fruit");
                Ui.Pick(Ui.Find<ListBox>(form, "lstSubcategory"), "Orchard");
                // The click is expected to give two texts here: the refusal for the comma in
                // "Figs, dried" and the closing summary.
                var messages = Ui.Messages(() => Ui.Click(form, "btnAddArticle"));

                // The place of the refusal among the texts is not fixed by the test, so they are
                // compared sorted, and only the summary's last place is checked.
                Assert.Equal(new[] { "One of the Article title have characters like ',' , ' ' ', ' '\" ' ", "Remaining Articles added successfully" },
                    messages.OrderBy(m => m).ToArray());
                Assert.Equal("Remaining Articles added successfully", messages.Last());
                // Three rows come back ordered by title and Figs is absent, so a refused title
                // skips that file only and the rest of the folder is still imported.
                Assert.Equal("Fruit|Orchard|Apples|An apple a day.\nFruit|Orchard|Pears|Pears are ripe.\nFruit|Orchard|Plums|Plums are ripe.",
                    library.Sql("SELECT Category, SubCategory, Title, Description FROM Articles ORDER BY Title;"));
                Assert.True(File.Exists(Library.ArticleFile("Fruit", "Apples.txt")));
                // Word files keep their own extension when stored, while their row holds the plain
                // text.
                Assert.True(File.Exists(Library.ArticleFile("Fruit", "Pears.docx")));
                Assert.True(File.Exists(Library.ArticleFile("Fruit", "Plums.doc")));
                Assert.False(File.Exists(Library.ArticleFile("Fruit", "Figs, dried.txt")));

                // A document that Word cannot open is not stored with the text of the one before.
                string damaged = Path.Combine(library.Folder, "damaged");
                Directory.CreateDirectory(damaged);
                File.WriteAllText(Path.Combine(damaged, "Quinces.docx"), "PK\u0003\u0004 torn");
                DropFolder(form, damaged);
                Ui.Pick(Ui.Find<ListBox>(form, "lstCategory"), "Fruit");
                // Only the failure text is expected for Quinces, with no summary after it.
                Assert.Equal(new[] { "Quinces article is not added successfully, Please check the error log" },
                    Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                Assert.Equal("0", library.Sql("SELECT COUNT(*) FROM Articles WHERE Title = 'Quinces';"));
            }
        }

        [Fact]
        public void AddBulkArticlesRefusesAFolderThatTakesTheLibraryPast2000()
        {
            using (Library library = new Library())
            {
                // Rows 1 to 1999 seed 1999 articles; the two dropped files would make 2001.
                library.Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1999)"
                    + " INSERT INTO Articles (Category, SubCategory, Title, Description) SELECT 'Old', 'None', 'Old ' || i, 'x' FROM n;");
                string folder = Path.Combine(library.Folder, "import");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "Apples.txt"), "An apple a day.");
                File.WriteAllText(Path.Combine(folder, "Pears.txt"), "Pears are ripe.");
                MainScreen main = Ui.OpenMainScreen();
                Ui.ClickMenu(main, "fileToolStripMenuItem", "addBulkArticlesToolStripMenuItem");
                AddBulkArticle form = Ui.OpenForm<AddBulkArticle>();

                DropFolder(form, folder);
                // The folder is refused as a whole: one of the two files would still fit under
                // 2000, yet the count stays 1999.
                Assert.Equal(new[] { "You cannot import more than 2000 articles" }, Ui.Messages(() => Ui.Click(form, "btnAddArticle")));
                Assert.Equal("1999", library.Sql("SELECT COUNT(*) FROM Articles;"));
                // With no category picked the file is looked for under All, the category named in
                // the single-article test's duplicate refusal when none is picked.
                Assert.False(File.Exists(Library.ArticleFile("All", "Apples.txt")));
            }
        }

        [Fact]
        public void ManageCategoryAddsCategoriesAndSubcategoriesThatEveryListShows()
        {
            using (Library library = new Library())
            {
                MainScreen main = Ui.OpenMainScreen();
                Ui.ClickMenu(main, "fileToolStripMenuItem", "manageCategoryToolStripMenuItem");
                frmManageCategory form = Ui.OpenForm<frmManageCategory>();

                Assert.Equal(new[] { "Please enter the category name" }, Ui.Messages(() => Ui.Click(form, "btnAddCategory")));
                Ui.Find<TextBox>(form, "txtCategory").Text = "Travel";
                Assert.Equal(new[] { "Category added successfully" }, Ui.Messages(() => Ui.Click(form, "btnAddCategory")));
                // Lower-case "travel" is refused, so the duplicate check ignores case; the message
                // echoes the name as typed.
                Ui.Find<TextBox>(form, "txtCategory").Text = "travel";
                Assert.Equal(new[] { "The category travel already exists" }, Ui.Messages(() => Ui.Click(form, "btnAddCategory")));
                // ArticleFile with a category alone names the category's folder, which adding the
                // category must create.
                Assert.True(Directory.Exists(Library.ArticleFile("Travel")));

                // Travel is picked first so that Beaches is stored under it, as the SubCategory
                // row Travel|Beaches then shows.
                Ui.Pick(Ui.Find<ListBox>(form, "lstCategory"), "Travel");
                Assert.Equal(new[] { "Please enter the sub category name" }, Ui.Messages(() => Ui.Click(form, "btnAddSubCategory")));
                Ui.Find<TextBox>(form, "txtSubCategory").Text = "Beaches";
                Assert.Equal(new[] { "Sub category added successfully" }, Ui.Messages(() => Ui.Click(form, "btnAddSubCategory")));
                // All is in the Category table though the test never adds it, so a new library
                // starts with it.
                Assert.Equal("All\nTravel", library.Sql("SELECT Category FROM Category ORDER BY Category;"));
                Assert.Equal("Travel|Beaches", library.Sql("SELECT Category, SubCategory FROM SubCategory;"));
                form.Close();

                // Beaches appears on the main screen without reopening it, once Travel is picked
                // there.
                Ui.Pick(Ui.Find<ListBox>(main, "lstCat"), "Travel");
                Assert.Equal(new[] { "Beaches" }, Ui.Texts(Ui.Find<ListBox>(main, "lstSubCat")));
                Ui.ClickMenu(main, "fileToolStripMenuItem", "addBulkArticlesToolStripMenuItem");
                Assert.Equal(new[] { "All", "Travel" }, Ui.Texts(Ui.Find<ListBox>(Ui.OpenForm<AddBulkArticle>(), "lstCategory")));
            }
        }

        [Fact]
        public void ManageCategoryDeletesOnlyCategoriesAndSubcategoriesWithoutArticles()
        {
            using (Library library = new Library())
            {
                // Health gets Fitness, which will hold an article, and Diet, which will not;
                // Travel's Beaches never holds one.
                library.AddCategory("Health", "Fitness", "Diet");
                library.AddCategory("Travel", "Beaches");
                library.AddArticle("Health", "Fitness", "Run", "Run weekly.");
                MainScreen main = Ui.OpenMainScreen();
                Ui.ClickMenu(main, "fileToolStripMenuItem", "manageCategoryToolStripMenuItem");
                frmManageCategory form = Ui.OpenForm<frmManageCategory>();

                Ui.Pick(Ui.Find<ListBox>(form, "lstCategory"), "Health");
                // Each delete click gives two texts, the confirmation question and then the
                // result; Diet's success later shows the confirmation is accepted before the check
                // for articles.
                Assert.Equal(new[] { "Are you sure to delete the category Health?", "Can not delete the category Health, it holds articles" },
                    Ui.Messages(() => Ui.Click(form, "btnDeleteCategory")));
                Ui.Pick(Ui.Find<ListBox>(form, "lstSubCategory"), "Fitness");
                Assert.Equal(new[] { "Are you sure to delete the sub category Fitness?", "Can not delete the sub category Fitness, it holds articles" },
                    Ui.Messages(() => Ui.Click(form, "btnDeleteSubCategory")));
                Ui.Pick(Ui.Find<ListBox>(form, "lstSubCategory"), "Diet");
                Assert.Equal(new[] { "Are you sure to delete the sub category Diet?", "Sub category deleted successfully" },
                    Ui.Messages(() => Ui.Click(form, "btnDeleteSubCategory")));

                Ui.Pick(Ui.Find<ListBox>(form, "lstCategory"), "Travel");
                // Travel still has its Beaches sub category but no articles, and is deleted; the
                // SubCategory table afterwards keeps only Health|Fitness, so Beaches goes with it.
                Assert.Equal(new[] { "Are you sure to delete the category Travel?", "Category deleted successfully" },
                    Ui.Messages(() => Ui.Click(form, "btnDeleteCategory")));
                Assert.Equal("All\nHealth", library.Sql("SELECT Category FROM Category ORDER BY Category;"));
                Assert.Equal("Health|Fitness", library.Sql("SELECT Category, SubCategory FROM SubCategory;"));
                Assert.Equal(new[] { "All", "Health" }, Ui.Texts(Ui.Find<ListBox>(form, "lstCategory")));
            }
        }

        [Fact]
        public void ChangeCategoryMovesTheFileAndRowAndKeepsAnExistingDestination()
        {
            using (Library library = new Library())
            {
                library.AddCategory("Health", "Fitness");
                // Three articles in All and one in Health set up four cases: edited text, a Word
                // file, a clash at the destination and a search result.
                library.AddArticle("All", "None", "Diet Tips", "Eat well.");
                library.AddArticle("All", "None", "Swim", "Swim often.");
                library.AddArticle("All", "None", "Walk", "Walk daily.");
                library.AddArticle("Health", "None", "Nap", "Rest at noon.");
                // Walk's file is renamed to .docx while its row stays, and the later move still
                // carries Walk.docx, so the file is found by title whatever its extension.
                File.Move(Library.ArticleFile("All", "Walk.txt"), Library.ArticleFile("All", "Walk.docx"));
                // A different Swim.txt already in Health is the clash the third change must
                // refuse.
                File.WriteAllText(Library.ArticleFile("Health", "Swim.txt"), "Another swim.");
                MainScreen main = Ui.OpenMainScreen();

                // No article is picked on the main screen, yet the expectations show Diet Tips,
                // the first of the articles added in All, is the one the form changes.
                Ui.Click(main, "btnChangeCat");
                ChangeCategory form = Ui.OpenForm<ChangeCategory>();
                Ui.Pick(Ui.Find<ListBox>(form, "lstCat"), "Health");
                Ui.Pick(Ui.Find<ListBox>(form, "lstSub"), "Fitness");
                // Text edited in the form is written both to the moved file and to the row's
                // Description.
                Ui.Find<RichTextBox>(form, "txtArticleContent").Text = "Eat well, slowly.";
                Assert.Equal(new[] { "Category has been changed" }, Ui.Messages(() => Ui.Click(form, "btnAddUpdate")));
                form.Close();
                Assert.Equal("Eat well, slowly.", File.ReadAllText(Library.ArticleFile("Health", "Diet Tips.txt")));
                Assert.False(File.Exists(Library.ArticleFile("All", "Diet Tips.txt")));
                Assert.Equal("Health|Fitness|Eat well, slowly.", library.Sql("SELECT Category, SubCategory, Description FROM Articles WHERE Title = 'Diet Tips';"));

                Ui.Pick(Ui.Find<ListBox>(main, "lstArticle"), "Walk");
                Ui.Click(main, "btnChangeCat");
                form = Ui.OpenForm<ChangeCategory>();
                Ui.Pick(Ui.Find<ListBox>(form, "lstCat"), "Health");
                // Only a category is picked this time and the row shows sub category None; the
                // file keeps .docx and its Description is unchanged.
                Assert.Equal(new[] { "Category has been changed" }, Ui.Messages(() => Ui.Click(form, "btnAddUpdate")));
                form.Close();
                Assert.True(File.Exists(Library.ArticleFile("Health", "Walk.docx")));
                Assert.Equal("Health|None|Walk daily.", library.Sql("SELECT Category, SubCategory, Description FROM Articles WHERE Title = 'Walk';"));

                Ui.Pick(Ui.Find<ListBox>(main, "lstArticle"), "Swim");
                Ui.Click(main, "btnChangeCat");
                form = Ui.OpenForm<ChangeCategory>();
                Ui.Pick(Ui.Find<ListBox>(form, "lstCat"), "Health");
                // The clash refuses the change and leaves both files and the row as they were.
                Assert.Equal(new[] { "Can not change the category of article, File already exist at destination category" },
                    Ui.Messages(() => Ui.Click(form, "btnAddUpdate")));
                Assert.Equal("Swim often.", File.ReadAllText(Library.ArticleFile("All", "Swim.txt")));
                Assert.Equal("Another swim.", File.ReadAllText(Library.ArticleFile("Health", "Swim.txt")));
                Assert.Equal("All|None", library.Sql("SELECT Category, SubCategory FROM Articles WHERE Title = 'Swim';"));
                form.Close();

                // A search result from a category other than the selected one opens with its data;
                // a title that names no row leaves the file where it was.
                Ui.Find<TextBox>(main, "txtSearch").Text = "nap";
                Ui.Click(main, "btnSearch");
                Ui.Click(main, "btnChangeCat");
                form = Ui.OpenForm<ChangeCategory>();
                Assert.Equal("Rest at noon.", Ui.Find<RichTextBox>(form, "txtArticleContent").Text);
                Ui.Find<TextBox>(form, "txtArticleTitle").Text = "Naps";
                Ui.Pick(Ui.Find<ListBox>(form, "lstCat"), "All");
                Assert.Equal(new[] { "Please check the Category, Sub-Category and Article is selected properly" },
                    Ui.Messages(() => Ui.Click(form, "btnAddUpdate")));
                Assert.True(File.Exists(Library.ArticleFile("Health", "Nap.txt")));
                Assert.False(File.Exists(Library.ArticleFile("All", "Nap.txt")));
                Assert.Equal("Health", library.Sql("SELECT Category FROM Articles WHERE Title = 'Nap';"));
            }
        }
    }
}
