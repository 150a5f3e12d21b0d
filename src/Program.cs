using System;
using System.Windows.Forms;

namespace color_it_gui
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The first command-line argument, if any, goes to Form1; without arguments it gets
            // null.
            Application.Run(new Form1(args.Length>0?args[0]:null));
        }
    }
}
