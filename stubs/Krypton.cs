// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), which no registry here serves:
// plain Windows Forms controls with only the members that Gold_TimeOff calls.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A plain Form here, with none of the custom window chrome or palette drawing of the real
    /// KryptonForm.
    /// </summary>
    public class KryptonForm : Form { }
    /// <summary>
    /// Does nothing here; the real KryptonManager sets the global palette that Krypton controls
    /// draw with.
    /// </summary>
    public class KryptonManager : Component { }
    public class KryptonPanel : Panel { }
    public class KryptonLabel : Label { public KryptonLabel() { AutoSize = true; } }
    public class KryptonLinkLabel : LinkLabel { }
    public class KryptonButton : Button { }
    public class KryptonTextBox : TextBox { }
    public class KryptonMaskedTextBox : MaskedTextBox { }
    public class KryptonListBox : ListBox { }
    public class KryptonComboBox : ComboBox { }
    public class KryptonCheckBox : CheckBox { }
    public class KryptonRadioButton : RadioButton { }
    public class KryptonNumericUpDown : NumericUpDown { }
    public class KryptonTrackBar : TrackBar { }
    public class KryptonCheckButton : CheckBox { public KryptonCheckButton() { Appearance = Appearance.Button; } }

    /// <summary>A framed group; StateCommon.Back.Color1 paints its background.</summary>
    public class KryptonGroup : Panel
    {
        public KryptonGroup() { BorderStyle = BorderStyle.FixedSingle; }
        public KryptonGroup StateCommon => this;
        public KryptonGroup Back => this;
        public Color Color1 { get { return BackColor; } set { BackColor = value; } }
    }

    /// <summary>Keeps at most one of its check buttons checked.</summary>
    public class KryptonCheckSet : Component
    {
        public Collection<KryptonCheckButton> CheckButtons { get; } = new Buttons();

        public KryptonCheckButton CheckedButton
        {
            get { return CheckButtons.FirstOrDefault(b => b.Checked); }
            set { foreach (KryptonCheckButton b in CheckButtons) b.Checked = b == value; }
        }

        private class Buttons : Collection<KryptonCheckButton>
        {
            protected override void InsertItem(int index, KryptonCheckButton item)
            {
                base.InsertItem(index, item);
                item.CheckedChanged += (s, e) => { if (item.Checked) foreach (KryptonCheckButton b in this) if (b != item) b.Checked = false; };
            }
        }
    }
}
