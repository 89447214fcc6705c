/*
 * Records the command-line arguments for My.Application, then runs Form1 on this STA thread until
 * it closes.
 */
using System;
using System.Windows.Forms;
using Gold_TimeOff.My;

namespace Gold_TimeOff
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            MyProject.Application.NastavitArgumenty(args);
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
