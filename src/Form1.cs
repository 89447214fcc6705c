/*
 * Declares the controls and state of the application's main window, a Krypton-styled form whose
 * content sits on DevExpress tab pages. Alongside the Krypton panels, groups, labels, buttons and
 * input boxes, it holds non-visual parts: several timers, a background worker, a notification-area
 * icon, open and save dialogs, a tooltip provider and a Windows taskbar jump list. It also holds
 * two INI readers, some state for program activation and version, a command-line argument string,
 * and flags for a planned action. None of the fields has an initializer except the two booleans
 * set to false, so every reference stays null until something assigns it.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.VisualBasic.CompilerServices;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.WindowsAPICodePack.Taskbar;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;

using Gold_TimeOff.workIni;

namespace Gold_TimeOff
{
    [DesignerGenerated()]
    public partial class Form1 : KryptonForm
    {
        /// <summary>
        /// Typed as System.ComponentModel.IContainer and null until assigned; when it holds a
        /// Container, disposing that container also disposes every component that was added to it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Each control field holds one reference with no initializer, so reading a control before
        /// it is created throws a NullReferenceException.
        /// </summary>
        private KryptonPanel _KryptonPanel1;
        private KryptonManager _KryptonManager1;
        private XtraTabControl _XtraTabControl2;
        private XtraTabPage _TabActivation;
        private XtraTabPage _TabAbout;
        private XtraTabPage _TabHome;
        private XtraTabPage _TabTask;
        private KryptonLabel _KryptonLabel1;
        private KryptonGroup _KryptonGroup2;
        private KryptonGroup _panAktiv;
        private KryptonLabel _KryptonLabel2;
        private KryptonGroup _panAktual;
        private KryptonLabel _KryptonLabel3;
        private KryptonGroup _KryptonGroup4;
        private KryptonMaskedTextBox _tbActOverKlic;
        private KryptonTextBox _tbActOverMail;
        private KryptonLabel _KryptonLabel4;
        private KryptonButton _btnOverKlic;
        private KryptonLabel _lblActOverKlice;
        /// <summary>
        /// With only System.Windows.Forms among the timer-bearing namespaces imported, Timer here
        /// is the Windows Forms timer, so its Tick event runs on the UI thread and may touch
        /// controls directly.
        /// </summary>
        private Timer _timActZapisovaniAktivace;
        private KryptonListBox _KryptonListBox1;
        private KryptonGroup _KryptonGroup6;
        private KryptonGroup _PanActZadávání;
        private KryptonLabel _lblAktivovanýProgram;
        private KryptonLabel _KryptonLabel7;
        private KryptonLabel _KryptonLabel5;
        private KryptonLabel _KryptonLabel10;
        private KryptonLabel _KryptonLabel9;
        private KryptonLabel _KryptonLabel8;
        private KryptonLabel _KryptonLabel6;
        private KryptonGroup _KryptonGroup7;
        private KryptonLabel _KryptonLabel15;
        private KryptonLabel _KryptonLabel14;
        private KryptonGroup _KryptonGroup5;
        private KryptonLabel _KryptonLabel11;
        private KryptonLabel _KryptonLabel12;
        private KryptonLabel _KryptonLabel13;
        private KryptonButton _KryptonButton1;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, so that handler must
        /// not touch these controls directly; ProgressChanged and RunWorkerCompleted are raised
        /// back on the thread that started the worker.
        /// </summary>
        private BackgroundWorker _bgwActDateDown;
        private Timer _timKontrolaAktualizace;
        private KryptonLabel _lblWebVerze;
        private KryptonLabel _lblPcVerze;
        private KryptonLabel _KryptonLabel17;
        private KryptonLabel _KryptonLabel16;
        private KryptonButton _btnStáhnouNovouVerzi;
        private KryptonButton _btnAktivovat;
        private KryptonLabel _lblStavAktivace;
        private Timer _timNeaktivováno;
        private Timer _timZápisJumplistu;
        private XtraTabPage _TabSettings;
        private KryptonGroup _KryptonGroup1;
        private KryptonLabel _KryptonLabel20;
        private KryptonLabel _KryptonLabel18;
        private KryptonGroup _panSetZměny;
        private KryptonButton _btnSetSave;
        private KryptonLabel _KryptonLabel24;
        private KryptonGroup _KryptonGroup3;
        private KryptonCheckBox _chbHideToSysTray;
        private KryptonLabel _KryptonLabel19;
        private KryptonCheckBox _chbInTask;
        private KryptonLabel _KryptonLabel21;
        private KryptonLabel _KryptonLabel22;
        private KryptonLabel _KryptonLabel23;
        private KryptonCheckBox _chbOnTop;
        /// <summary>
        /// A NotifyIcon shows in the Windows notification area only while its Visible property is
        /// true, and an icon that is not disposed at exit can linger there until the pointer passes
        /// over it.
        /// </summary>
        private NotifyIcon _niNotify;
        private KryptonTrackBar _numOpacity;
        private KryptonGroup _KryptonGroup8;
        private KryptonLabel _KryptonLabel29;
        private KryptonButton _KryptonButton3;
        private KryptonLabel _KryptonLabel31;
        private KryptonGroup _KryptonGroup9;
        private KryptonLabel _KryptonLabel25;
        private KryptonLabel _KryptonLabel26;
        private KryptonPanel _KryptonPanel2;
        private KryptonLabel _KryptonLabel27;
        private KryptonLabel _KryptonLabel30;
        private KryptonButton _KryptonButton2;
        private KryptonLabel _KryptonLabel28;
        private PictureBox _PictureBox1;
        private PictureBox _PictureBox2;
        private KryptonLabel _lblStatLastStart;
        private KryptonLabel _lblStatSumStart;
        private KryptonLabel _KryptonLabel32;
        private KryptonLabel _KryptonLabel33;
        private KryptonLabel _KryptonLabel34;
        private KryptonLabel _KryptonLabel38;
        private KryptonGroup _grAkce;
        private KryptonLabel _KryptonLabel37;
        private KryptonLabel _KryptonLabel36;
        private KryptonGroup _grPodmínky;
        private KryptonLabel _KryptonLabel41;
        private KryptonCheckButton _btnAkceWeb;
        private KryptonCheckButton _btnAkceStáhnout;
        private KryptonCheckButton _btnAkceZpráva;
        private KryptonCheckButton _btnAkceProgram;
        private KryptonCheckButton _btnAkceHudba;
        private KryptonCheckButton _btnAkceOdhlásit;
        private KryptonCheckButton _btnAkceHibernace;
        private KryptonCheckButton _btnAkceSpánek;
        private KryptonCheckButton _btnAkceRestart;
        private KryptonCheckButton _btnAkceVypnout;
        private KryptonGroup _grUpřesnění;
        private KryptonLabel _lblUpřesnění;
        private KryptonLabel _KryptonLabel39;
        private KryptonMaskedTextBox _tbCdSec;
        private KryptonMaskedTextBox _tbCdMin;
        private KryptonMaskedTextBox _tbCdHour;
        private KryptonMaskedTextBox _tbDatumČas;
        private KryptonMaskedTextBox _tbDatumDatum;
        private KryptonMaskedTextBox _tbČasČas;
        private KryptonRadioButton _rbCountdown;
        private KryptonRadioButton _rbDateAndTime;
        private KryptonRadioButton _rbTime;
        private KryptonTextBox _tbUpřesnění2;
        private KryptonLabel _KryptonLabel43;
        private KryptonTextBox _tbUpřesnění1;
        private KryptonLabel _KryptonLabel42;
        /// <summary>
        /// A KryptonCheckSet keeps at most one of the check buttons added to it checked at a time,
        /// so checking one button unchecks the one checked before.
        /// </summary>
        private KryptonCheckSet _ChSAkce;
        private KryptonGroup _KryptonGroup13;
        private KryptonButton _btnKonecPlánu;
        private KryptonButton _btnStartPlánu;
        private KryptonLabel _KryptonLabel45;
        private KryptonButton _btnSave;
        private KryptonButton _btnOpen;
        /// <summary>
        /// The open and save dialogs return a chosen path only when ShowDialog returns
        /// DialogResult.OK; otherwise their FileName should not be relied on.
        /// </summary>
        private OpenFileDialog _OpenDialog;
        private SaveFileDialog _SaveDialog;
        private KryptonLabel _lblStav;
        private Timer _timProcess;
        /// <summary>
        /// The marquee bar only animates continuously and shows no position, while the plain
        /// ProgressBarControl below shows a value between its minimum and maximum.
        /// </summary>
        private MarqueeProgressBarControl _pbPlán;
        private ProgressBarControl _ProgressBar1;
        private KryptonGroup _KryptonGroup10;
        private KryptonTextBox _tbUložit;
        private KryptonLabel _KryptonLabel35;
        private KryptonButton _KryptonButton4;
        private KryptonComboBox _lbUloženéÚlohy;
        private KryptonLabel _KryptonLabel40;
        private KryptonLabel _KryptonLabel44;
        private KryptonLabel _KryptonLabel46;
        private KryptonCheckBox _chbObnovitOkno;
        private KryptonLabel _KryptonLabel47;
        private KryptonLabel _lblHib;
        private KryptonLabel _lblWeb;
        private KryptonLabel _lblHud;
        private KryptonLabel _lblZpr;
        private KryptonLabel _lblRes;
        private KryptonLabel _lblSta;
        private KryptonLabel _lblOdh;
        private KryptonLabel _lblSpa;
        private KryptonLabel _lblPro;
        private KryptonLabel _lblVyp;
        private KryptonButton _KryptonButton5;
        private KryptonLabel _KryptonLabel51;
        private KryptonComboBox _lbJumpList;
        private KryptonLabel _KryptonLabel50;
        private KryptonLabel _KryptonLabel54;
        private KryptonLabel _KryptonLabel53;
        private KryptonLabel _KryptonLabel52;
        private KryptonLabel _KryptonLabel48;
        /// <summary>
        /// A KryptonNumericUpDown clamps its value to its Minimum and Maximum range.
        /// </summary>
        private KryptonNumericUpDown _numJumpList;
        private KryptonLabel _lblNáhledJumplistu;
        private KryptonButton _KryptonButton6;
        private KryptonLabel _KryptonLabel55;
        private KryptonNumericUpDown _KryptonNumericUpDown1;
        private KryptonGroup _KryptonGroup11;
        private KryptonButton _KryptonButton36;
        private KryptonLabel _KryptonLabel71;
        private KryptonLabel _KryptonLabel70;
        private KryptonLabel _KryptonLabel68;
        private KryptonLabel _KryptonLabel69;
        private KryptonLinkLabel _KryptonLinkLabel1;
        /// <summary>
        /// A single ToolTip component can supply tip text for any number of controls, each set
        /// through SetToolTip.
        /// </summary>
        private ToolTip _ToolTip1;

        //////////////////////////////////////////////////////////////////
        // KONFIGURACE
        //////////////////////////////////////////////////////////////////
        #region

        private IniReader ini;
        /// <summary>
        /// Both readers come from the Gold_TimeOff.workIni namespace and start null, so any read
        /// through them before assignment throws a NullReferenceException.
        /// </summary>
        private IniReader iniT;

        #endregion
        //////////////////////////////////////////////////////////////////
        // GLOBÁLNÍ PROMĚNNÉ
        //////////////////////////////////////////////////////////////////
        #region

        private int actPokusůZkývá;

        /// <summary>
        /// Starts null, so string comparisons or concatenations made before assignment see null
        /// rather than an empty string.
        /// </summary>
        private string pcverze;

        private string oznaceniprogramu;

        /// <summary>
        /// Starts false, the default for a bool field, until set.
        /// </summary>
        private bool aktivováno;

        /// <summary>
        /// A JumpList from the Windows API Code Pack changes what the taskbar shows only after its
        /// Refresh method is called.
        /// </summary>
        private JumpList MYjumplist;

        #endregion
        //////////////////////////////////////////////////////////////////
        // CLI ARGUMENTY
        //////////////////////////////////////////////////////////////////
        #region

        private string CommandInputArg;

        #endregion
        //////////////////////////////////////////////////////////////////
        // AKCE
        //////////////////////////////////////////////////////////////////
        #region

        private bool povolit = false;

        /// <summary>
        /// Also starts false through its initializer, so no action counts as due until this is set
        /// to true.
        /// </summary>
        private bool provéstAkci = false;

        /// <summary>
        /// A string reference that starts null until assigned.
        /// </summary>
        private string UložitPlán;

        /// <summary>
        /// A Windows Forms WebBrowser must be created and used on a single-threaded apartment
        /// thread, such as the form's UI thread.
        /// </summary>
        private WebBrowser nwebbrowser;

        #endregion
    }
}
