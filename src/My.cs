using System.Collections.ObjectModel;
using System.Drawing;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace Gold_TimeOff.My
{
    /// <summary>
    /// Visual Basic's My objects that Form1 uses: the computer (file system, screen, audio,
    /// network) and the application (its folder and command line).
    /// </summary>
    internal static class MyProject
    {
        internal static readonly Computer Computer = new Computer();
        internal static readonly MyApplication Application = new MyApplication();
    }

    internal class MyApplication : WindowsFormsApplicationBase
    {
        /// <summary>Keeps the arguments that Main was given, as VB's own My.Application does.</summary>
        internal void NastavitArgumenty(string[] argumenty)
        {
            InternalCommandLine = new ReadOnlyCollection<string>(argumenty);
        }
    }
}

namespace Gold_TimeOff.My.Resources
{
    /// <summary>The thumbnail toolbar's icons: blank placeholders, as their art is missing.</summary>
    internal static class Resources
    {
        internal static Icon start => Icon.FromHandle(new Bitmap(16, 16).GetHicon());
        internal static Icon _stop => Icon.FromHandle(new Bitmap(16, 16).GetHicon());
    }
}
