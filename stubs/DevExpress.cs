// Stand-in for DevExpress (DevExpress.XtraTab, DevExpress.XtraEditors), which no registry here serves:
// Windows Forms tab and progress controls with only the members that Gold_TimeOff calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        private bool pageEnabled = true;

        // Kept apart from Enabled, which is also false while the whole form is disabled
        public bool PageEnabled { get { return pageEnabled; } set { pageEnabled = value; Enabled = value; } }
    }

    public class TabPageChangedEventArgs : EventArgs { }

    /// <summary>Pages are added through Controls; a page that is not PageEnabled cannot be selected.</summary>
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { SelectedTab = value; } }
        public event EventHandler<TabPageChangedEventArgs> SelectedPageChanged;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            e.Cancel = !((XtraTabPage)e.TabPage).PageEnabled;
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public int Position { get { return Value; } set { Value = value; } }
    }
}
