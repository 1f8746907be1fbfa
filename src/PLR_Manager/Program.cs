/*
 * Entry point: turns on visual styles, then runs the message loop with a new MainScreen as its
 * main form.
 */
using System;
using System.Windows.Forms;

namespace PLR_Manager
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainScreen());
        }
    }
}
