/*
 * Runs the Windows Forms message loop on a Form1 given the command-line arguments, on a
 * single-threaded apartment thread.
 */
namespace GUI
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form1(args));
        }
    }
}
