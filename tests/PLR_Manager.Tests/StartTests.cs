/*
 * Drives the main screen through the Ui helpers against a Library whose tables are filled with
 * Sql. The unlocked test seeds categories and articles, then checks the statistic, both lists, the
 * shown text and the category folders. The locked test runs the message loop, answers the licence
 * dialog first with an empty key and then with a refused key, and exits. It then checks the
 * recorded messages and that nothing was loaded or unlocked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PLR_Manager.Tests
{
    public class StartTests
    {
        [Fact]
        public void UnlockedStartLoadsTheLibraryAndMakesTheCategoryFolders()
        {
            using (Library library = new Library())
            {
                library.Sql("INSERT INTO Category (Category) VALUES ('Health');");
                library.Sql("INSERT INTO Articles (Category, SubCategory, Title, Description) VALUES"
                    + " ('All', 'None', 'Diet Tips', 'Eat well.'), ('All', 'None', 'Sleep More', 'Rest.'), ('Health', 'None', 'Walk', 'Walk daily.');");
                MainScreen main = new MainScreen();
                main.Show();

                // The total counts all three rows, including the Health article that the article
                // list does not show.
                Assert.Equal("Total Articles: 3", Ui.Find<Label>(main, "lblStatistic").Text);
                ListBox categories = Ui.Find<ListBox>(main, "lstCat");
                Assert.Equal(2, categories.Items.Count);
                Assert.Equal("All", categories.SelectedValue);
                ListBox articles = Ui.Find<ListBox>(main, "lstArticle");
                // Only the two articles in the selected All category are listed, because Walk
                // belongs to Health.
                Assert.Equal(2, articles.Items.Count);
                Assert.Equal("Diet Tips", articles.GetItemText(articles.Items[0]));
                Assert.Equal("Eat well.", Ui.Find<RichTextBox>(main, "txtArticle").Text);
                Assert.True(Directory.Exists(Library.ArticleFile("All")));
                Assert.True(Directory.Exists(Library.ArticleFile("Health")));
            }
        }

        [Fact]
        public void LockedStartShowsOnlyTheLicenceDialogWhichRefusesKeysAndExitEndsTheProgram()
        {
            using (Library library = new Library(unlocked: false))
            {
                MainScreen main = new MainScreen();
                // Starts at -1 so that the check for 0 fails if the callback never ran.
                int listed = -1;
                // Under Mono an exception in a tick leaves Application.Run, so a program that Exit
                // did not end fails the test instead of hanging it.
                Timer watchdog = new Timer { Interval = 15000 };
                watchdog.Tick += (sender, e) => { watchdog.Stop(); throw new TimeoutException("Application.Run did not return after Exit"); };
                watchdog.Start();
                var messages = Ui.Messages<License>(() => Application.Run(main), licence =>
                {
                    listed = Ui.Find<ListBox>(main, "lstCat").Items.Count;
                    // The key box is still empty here, so this click should give the first
                    // expected message.
                    Ui.Click(licence, "btnActivate");
                    Ui.Find<TextBox>(licence, "txtKey").Text = "ABCD-EFGH-1234";
                    Ui.Click(licence, "btnActivate");
                    Ui.Click(licence, "btnExit");
                });
                // Disposed once Run returns, so the watchdog cannot fire afterwards.
                watchdog.Dispose();

                Assert.Equal(new[] { "Please enter the licence key", "The licence key was refused by the licence server" }, messages);
                Assert.Equal(0, listed);
                Assert.False(Directory.Exists(Library.ArticleFile("All")));
                // Run returning is not enough: Exit must also have disposed the main screen, and
                // the refused key must leave the unlock flag at 0.
                Assert.True(main.IsDisposed);
                Assert.Equal("0", library.Sql("SELECT SoftwareUnlockFlag FROM License;"));
            }
        }
    }
}
