using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Gold_TimeOff.My;
using Gold_TimeOff.workIni;

namespace Gold_TimeOff
{
    public partial class Form1 : KryptonForm
    {
        public Form1()
        {
            InitializeComponent();
            ini = new IniReader(MyProject.Application.Info.DirectoryPath + "\\Settings.ini");
            iniT = new IniReader(MyProject.Application.Info.DirectoryPath + "\\Tasks.ini");
            pcverze = "5.0.2";
            oznaceniprogramu = "5550";
            nwebbrowser = new WebBrowser();
            NačístNastavení();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Creates the control, sets its caption and place, and adds it to its parent.</summary>
        private static T Přidat<T>(Control rodič, T prvek, string text, int x, int y, int šířka = 130, int výška = 0) where T : Control
        {
            prvek.Text = text;
            prvek.SetBounds(x, y, šířka, výška == 0 ? prvek.Height : výška);
            rodič.Controls.Add(prvek);
            return prvek;
        }

        private void InitializeComponent()
        {
            components = new Container();
            Text = "TimeOff";
            ClientSize = new Size(700, 440);
            _XtraTabControl2 = Přidat(this, new XtraTabControl(), "", 0, 0);
            _XtraTabControl2.Dock = DockStyle.Fill;
            _TabHome = Přidat(_XtraTabControl2, new XtraTabPage(), "Domů", 0, 0);
            _TabTask = Přidat(_XtraTabControl2, new XtraTabPage(), "Úloha", 0, 0);
            _TabActivation = Přidat(_XtraTabControl2, new XtraTabPage(), "Aktivace", 0, 0);
            _TabSettings = Přidat(_XtraTabControl2, new XtraTabPage(), "Nastavení", 0, 0);
            _TabAbout = Přidat(_XtraTabControl2, new XtraTabPage(), "O programu", 0, 0);

            // Domů
            _panAktiv = Přidat(_TabHome, new KryptonGroup(), "", 10, 10, 400, 95);
            _lblStavAktivace = Přidat(_panAktiv, new KryptonLabel(), "Program není aktivován.", 10, 8);
            _btnAktivovat = Přidat(_panAktiv, new KryptonButton(), "Aktivovat", 10, 32, 180);
            _ProgressBar1 = Přidat(_panAktiv, new ProgressBarControl(), "", 10, 65, 375);
            _lblPcVerze = Přidat(_TabHome, new KryptonLabel(), "", 430, 15);
            _lblWebVerze = Přidat(_TabHome, new KryptonLabel(), "", 430, 40);
            _btnStáhnouNovouVerzi = Přidat(_TabHome, new KryptonButton(), "Stáhnout novou verzi", 430, 65, 160);
            _btnStáhnouNovouVerzi.Visible = false;
            _KryptonButton1 = Přidat(_TabHome, new KryptonButton(), "Portál", 430, 115);
            _lblStatSumStart = Přidat(_TabHome, new KryptonLabel(), "", 10, 120);
            _lblStatLastStart = Přidat(_TabHome, new KryptonLabel(), "", 10, 145);
            _lblVyp = Přidat(_TabHome, new KryptonLabel(), "Vypnutí: ", 10, 180);
            _lblRes = Přidat(_TabHome, new KryptonLabel(), "Restart: ", 10, 205);
            _lblSpa = Přidat(_TabHome, new KryptonLabel(), "Spánek: ", 10, 230);
            _lblHib = Přidat(_TabHome, new KryptonLabel(), "Hibernace: ", 10, 255);
            _lblOdh = Přidat(_TabHome, new KryptonLabel(), "Odhlášení: ", 10, 280);
            _lblPro = Přidat(_TabHome, new KryptonLabel(), "Program: ", 220, 180);
            _lblHud = Přidat(_TabHome, new KryptonLabel(), "Hudba: ", 220, 205);
            _lblZpr = Přidat(_TabHome, new KryptonLabel(), "Zpráva: ", 220, 230);
            _lblWeb = Přidat(_TabHome, new KryptonLabel(), "Web: ", 220, 255);
            _lblSta = Přidat(_TabHome, new KryptonLabel(), "Stažení: ", 220, 280);

            // Úloha
            _grAkce = Přidat(_TabTask, new KryptonGroup(), "", 10, 10, 200, 285);
            _btnAkceVypnout = Přidat(_grAkce, new KryptonCheckButton(), "Vypnout", 10, 5, 175);
            _btnAkceRestart = Přidat(_grAkce, new KryptonCheckButton(), "Restartovat", 10, 33, 175);
            _btnAkceSpánek = Přidat(_grAkce, new KryptonCheckButton(), "Uspat", 10, 61, 175);
            _btnAkceHibernace = Přidat(_grAkce, new KryptonCheckButton(), "Hibernovat", 10, 89, 175);
            _btnAkceOdhlásit = Přidat(_grAkce, new KryptonCheckButton(), "Odhlásit", 10, 117, 175);
            _btnAkceProgram = Přidat(_grAkce, new KryptonCheckButton(), "Spustit program", 10, 145, 175);
            _btnAkceHudba = Přidat(_grAkce, new KryptonCheckButton(), "Přehrát hudbu", 10, 173, 175);
            _btnAkceZpráva = Přidat(_grAkce, new KryptonCheckButton(), "Zobrazit zprávu", 10, 201, 175);
            _btnAkceWeb = Přidat(_grAkce, new KryptonCheckButton(), "Otevřít web", 10, 229, 175);
            _btnAkceStáhnout = Přidat(_grAkce, new KryptonCheckButton(), "Stáhnout soubor", 10, 257, 175);
            _ChSAkce = new KryptonCheckSet();
            foreach (KryptonCheckButton akce in new[] { _btnAkceVypnout, _btnAkceRestart, _btnAkceSpánek, _btnAkceHibernace, _btnAkceOdhlásit, _btnAkceProgram, _btnAkceHudba, _btnAkceZpráva, _btnAkceWeb, _btnAkceStáhnout })
            {
                _ChSAkce.CheckButtons.Add(akce);
                akce.CheckedChanged += btnAkce_CheckedChanged;
            }
            _grUpřesnění = Přidat(_TabTask, new KryptonGroup(), "", 220, 10, 465, 100);
            _lblUpřesnění = Přidat(_grUpřesnění, new KryptonLabel(), "Zvolte akci.", 10, 8);
            _KryptonLabel42 = Přidat(_grUpřesnění, new KryptonLabel(), "", 10, 38);
            _tbUpřesnění1 = Přidat(_grUpřesnění, new KryptonTextBox(), "", 110, 35, 340);
            _KryptonLabel43 = Přidat(_grUpřesnění, new KryptonLabel(), "", 10, 68);
            _tbUpřesnění2 = Přidat(_grUpřesnění, new KryptonTextBox(), "", 110, 65, 340);
            _grPodmínky = Přidat(_TabTask, new KryptonGroup(), "", 220, 120, 465, 100);
            _rbCountdown = Přidat(_grPodmínky, new KryptonRadioButton(), "Odpočet (h, min, s)", 10, 5, 180);
            _rbCountdown.Checked = true;
            _tbCdHour = Přidat(_grPodmínky, new KryptonMaskedTextBox(), "0", 200, 5, 40);
            _tbCdMin = Přidat(_grPodmínky, new KryptonMaskedTextBox(), "0", 245, 5, 40);
            _tbCdSec = Přidat(_grPodmínky, new KryptonMaskedTextBox(), "0", 290, 5, 40);
            _rbDateAndTime = Přidat(_grPodmínky, new KryptonRadioButton(), "Datum a čas", 10, 35, 180);
            _tbDatumDatum = Přidat(_grPodmínky, new KryptonMaskedTextBox(), "", 200, 35, 100);
            _tbDatumČas = Přidat(_grPodmínky, new KryptonMaskedTextBox(), "", 305, 35, 80);
            _rbTime = Přidat(_grPodmínky, new KryptonRadioButton(), "Čas", 10, 65, 180);
            _tbČasČas = Přidat(_grPodmínky, new KryptonMaskedTextBox(), "", 200, 65, 80);
            _btnStartPlánu = Přidat(_TabTask, new KryptonButton(), "Spustit plán", 220, 230);
            _btnKonecPlánu = Přidat(_TabTask, new KryptonButton(), "Zadat nový plán", 360, 230);
            _lblStav = Přidat(_TabTask, new KryptonLabel(), "", 220, 265);
            _pbPlán = Přidat(_TabTask, new MarqueeProgressBarControl(), "", 220, 290, 465);
            _pbPlán.Visible = false;
            _tbUložit = Přidat(_TabTask, new KryptonTextBox(), "", 10, 340, 150);
            _KryptonButton4 = Přidat(_TabTask, new KryptonButton(), "Uložit úlohu", 165, 338, 100);
            _lbUloženéÚlohy = Přidat(_TabTask, new KryptonComboBox(), "", 275, 340, 170);
            _btnSave = Přidat(_TabTask, new KryptonButton(), "Uložit plán", 455, 338, 110);
            _btnOpen = Přidat(_TabTask, new KryptonButton(), "Otevřít plán", 575, 338, 110);
            _SaveDialog = new SaveFileDialog { Filter = "Plán (*.gto)|*.gto" };
            _OpenDialog = new OpenFileDialog { Filter = _SaveDialog.Filter };
            _timProcess = new Timer(components) { Interval = 500 };

            // Aktivace
            _PanActZadávání = Přidat(_TabActivation, new KryptonGroup(), "", 10, 10, 330, 150);
            _tbActOverMail = Přidat(_PanActZadávání, new KryptonTextBox(), "", 10, 10, 300);
            _tbActOverKlic = Přidat(_PanActZadávání, new KryptonMaskedTextBox(), "", 10, 40, 300);
            _btnOverKlic = Přidat(_PanActZadávání, new KryptonButton(), "Ověřit klíč", 10, 72);
            _lblActOverKlice = Přidat(_PanActZadávání, new KryptonLabel(), "Zadejte e-mail a aktivační klíč.", 10, 110);
            _KryptonListBox1 = Přidat(_TabActivation, new KryptonListBox(), "", 350, 10, 335, 150);
            _lblAktivovanýProgram = Přidat(_TabActivation, new KryptonLabel(), "", 350, 170);
            _timActZapisovaniAktivace = new Timer(components) { Interval = 500 };
            _timNeaktivováno = new Timer(components) { Interval = 100 };

            // Nastavení
            _chbOnTop = Přidat(_TabSettings, new KryptonCheckBox(), "Vždy navrchu", 10, 10, 300);
            _numOpacity = Přidat(_TabSettings, new KryptonTrackBar(), "", 10, 40, 300);
            _numOpacity.SetRange(20, 100);
            _numOpacity.Value = 100;
            _chbInTask = Přidat(_TabSettings, new KryptonCheckBox(), "Zobrazit na hlavním panelu", 10, 90, 300);
            _chbHideToSysTray = Přidat(_TabSettings, new KryptonCheckBox(), "Minimalizovat do oznamovací oblasti", 10, 120, 300);
            _chbObnovitOkno = Přidat(_TabSettings, new KryptonCheckBox(), "Obnovit polohu a velikost okna", 10, 150, 300);
            _panSetZměny = Přidat(_TabSettings, new KryptonGroup(), "", 10, 185, 300, 70);
            _KryptonLabel24 = Přidat(_panSetZměny, new KryptonLabel(), "", 10, 8);
            _btnSetSave = Přidat(_panSetZměny, new KryptonButton(), "Uložit nastavení", 10, 32);
            _lbJumpList = Přidat(_TabSettings, new KryptonComboBox(), "", 350, 10, 200);
            _numJumpList = Přidat(_TabSettings, new KryptonNumericUpDown(), "", 560, 10, 50);
            _numJumpList.Minimum = 1;
            _numJumpList.Maximum = 7;
            _KryptonButton5 = Přidat(_TabSettings, new KryptonButton(), "Přidat do JumpListu", 350, 40, 160);
            _lblNáhledJumplistu = Přidat(_TabSettings, new KryptonLabel(), "", 350, 75);
            _timZápisJumplistu = new Timer(components) { Interval = 1000, Enabled = true };
            _niNotify = new NotifyIcon(components) { Icon = Icon, Text = Text };

            _bgwActDateDown = new BackgroundWorker();

            Shown += Form1_Shown;
            FormClosing += Form1_FormClosing;
            Resize += Form1_Resize;
            _XtraTabControl2.SelectedPageChanged += XtraTabControl2_SelectedPageChanged;
            _bgwActDateDown.DoWork += bgwActDateDown_DoWork;
            _bgwActDateDown.RunWorkerCompleted += bgwActDateDown_RunWorkerCompleted;
            _btnAktivovat.Click += btnAktivovat_Click;
            _btnStáhnouNovouVerzi.Click += btnStáhnouNovouVerzi_Click;
            _KryptonButton1.Click += KryptonButton1_Click;
            _btnStartPlánu.Click += btnStartPlánu_Click;
            _btnKonecPlánu.Click += btnKonecPlánu_Click;
            _timProcess.Tick += timProcess_Tick;
            _KryptonButton4.Click += KryptonButton4_Click;
            _lbUloženéÚlohy.TextChanged += lbUloženéÚlohy_TextChanged;
            _btnSave.Click += btnSave_Click;
            _btnOpen.Click += btnOpen_Click;
            _btnOverKlic.Click += btnOverKlic_Click;
            _KryptonListBox1.SelectedIndexChanged += KryptonListBox1_SelectedIndexChanged;
            _timActZapisovaniAktivace.Tick += timActZapisovaniAktivace_Tick;
            _timNeaktivováno.Tick += timNeaktivováno_Tick;
            _chbOnTop.CheckedChanged += Nastavení_Changed;
            _numOpacity.ValueChanged += Nastavení_Changed;
            _chbInTask.CheckedChanged += Nastavení_Changed;
            _chbHideToSysTray.CheckedChanged += Nastavení_Changed;
            _chbObnovitOkno.CheckedChanged += Nastavení_Changed;
            _btnSetSave.Click += btnSetSave_Click;
            _KryptonButton5.Click += KryptonButton5_Click;
            _timZápisJumplistu.Tick += timZápisJumplistu_Tick;
            _niNotify.Click += niNotify_Click;
        }

        internal XtraTabControl XtraTabControl2 => _XtraTabControl2;
        internal XtraTabPage TabActivation => _TabActivation;
        internal XtraTabPage TabTask => _TabTask;
        internal XtraTabPage TabSettings => _TabSettings;
        internal KryptonGroup panAktiv => _panAktiv;
        internal KryptonLabel lblStavAktivace => _lblStavAktivace;
        internal KryptonButton btnAktivovat => _btnAktivovat;
        internal ProgressBarControl ProgressBar1 => _ProgressBar1;
        internal KryptonLabel lblPcVerze => _lblPcVerze;
        internal KryptonLabel lblWebVerze => _lblWebVerze;
        internal KryptonButton btnStáhnouNovouVerzi => _btnStáhnouNovouVerzi;
        internal KryptonLabel lblStatSumStart => _lblStatSumStart;
        internal KryptonLabel lblStatLastStart => _lblStatLastStart;
        internal KryptonLabel lblVyp => _lblVyp;
        internal KryptonLabel lblRes => _lblRes;
        internal KryptonLabel lblSpa => _lblSpa;
        internal KryptonLabel lblHib => _lblHib;
        internal KryptonLabel lblOdh => _lblOdh;
        internal KryptonLabel lblPro => _lblPro;
        internal KryptonLabel lblHud => _lblHud;
        internal KryptonLabel lblZpr => _lblZpr;
        internal KryptonLabel lblWeb => _lblWeb;
        internal KryptonLabel lblSta => _lblSta;
        internal KryptonGroup grAkce => _grAkce;
        internal KryptonCheckSet ChSAkce => _ChSAkce;
        internal KryptonCheckButton btnAkceVypnout => _btnAkceVypnout;
        internal KryptonCheckButton btnAkceZpráva => _btnAkceZpráva;
        internal KryptonGroup grUpřesnění => _grUpřesnění;
        internal KryptonLabel lblUpřesnění => _lblUpřesnění;
        internal KryptonLabel KryptonLabel42 => _KryptonLabel42;
        internal KryptonTextBox tbUpřesnění1 => _tbUpřesnění1;
        internal KryptonLabel KryptonLabel43 => _KryptonLabel43;
        internal KryptonTextBox tbUpřesnění2 => _tbUpřesnění2;
        internal KryptonGroup grPodmínky => _grPodmínky;
        internal KryptonRadioButton rbCountdown => _rbCountdown;
        internal KryptonMaskedTextBox tbCdHour => _tbCdHour;
        internal KryptonMaskedTextBox tbCdMin => _tbCdMin;
        internal KryptonMaskedTextBox tbCdSec => _tbCdSec;
        internal KryptonRadioButton rbDateAndTime => _rbDateAndTime;
        internal KryptonMaskedTextBox tbDatumDatum => _tbDatumDatum;
        internal KryptonMaskedTextBox tbDatumČas => _tbDatumČas;
        internal KryptonRadioButton rbTime => _rbTime;
        internal KryptonMaskedTextBox tbČasČas => _tbČasČas;
        internal KryptonButton btnStartPlánu => _btnStartPlánu;
        internal KryptonButton btnKonecPlánu => _btnKonecPlánu;
        internal KryptonLabel lblStav => _lblStav;
        internal MarqueeProgressBarControl pbPlán => _pbPlán;
        internal KryptonTextBox tbUložit => _tbUložit;
        internal KryptonButton KryptonButton4 => _KryptonButton4;
        internal KryptonComboBox lbUloženéÚlohy => _lbUloženéÚlohy;
        internal SaveFileDialog SaveDialog => _SaveDialog;
        internal OpenFileDialog OpenDialog => _OpenDialog;
        internal Timer timProcess => _timProcess;
        internal KryptonGroup PanActZadávání => _PanActZadávání;
        internal KryptonTextBox tbActOverMail => _tbActOverMail;
        internal KryptonMaskedTextBox tbActOverKlic => _tbActOverKlic;
        internal KryptonButton btnOverKlic => _btnOverKlic;
        internal KryptonLabel lblActOverKlice => _lblActOverKlice;
        internal KryptonListBox KryptonListBox1 => _KryptonListBox1;
        internal KryptonLabel lblAktivovanýProgram => _lblAktivovanýProgram;
        internal Timer timActZapisovaniAktivace => _timActZapisovaniAktivace;
        internal Timer timNeaktivováno => _timNeaktivováno;
        internal KryptonCheckBox chbOnTop => _chbOnTop;
        internal KryptonTrackBar numOpacity => _numOpacity;
        internal KryptonCheckBox chbInTask => _chbInTask;
        internal KryptonCheckBox chbHideToSysTray => _chbHideToSysTray;
        internal KryptonCheckBox chbObnovitOkno => _chbObnovitOkno;
        internal KryptonGroup panSetZměny => _panSetZměny;
        internal KryptonLabel KryptonLabel24 => _KryptonLabel24;
        internal KryptonButton btnSetSave => _btnSetSave;
        internal KryptonComboBox lbJumpList => _lbJumpList;
        internal KryptonNumericUpDown numJumpList => _numJumpList;
        internal KryptonButton KryptonButton5 => _KryptonButton5;
        internal KryptonLabel lblNáhledJumplistu => _lblNáhledJumplistu;
        internal Timer timZápisJumplistu => _timZápisJumplistu;
        internal NotifyIcon niNotify => _niNotify;
        internal BackgroundWorker bgwActDateDown => _bgwActDateDown;
    }
}
