/*
 * xUnit tests that run Form1 on the test thread and drive it through its internal control
 * properties, clicking with PerformClick and reading labels, timers and the INI files it writes.
 * Each test starts with no Settings.ini, Tasks.ini, key file or power log, and STUB_LOG tells the
 * stub programs where to log the commands they get. Form1 works through timers, a BackgroundWorker
 * and message boxes on the UI thread. Čekat therefore pumps the message loop until a condition
 * holds, and Odpovědět answers boxes from a timer that ticks inside their modal loop. Each window
 * must be made through Otevřít or Spustit, so that its arguments and synchronization context are
 * in place before the constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gold_TimeOff;
using Gold_TimeOff.My;
using Gold_TimeOff.workIni;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Taskbar;
using Xunit;

/// <summary>
/// Each test starts Form1 as Main does, with no activation key: it begins behind the not-activated
/// wait. tests/run puts stubs/bin first on PATH and serves stubs/web as http_proxy.
/// </summary>
public class Form1Tests : IDisposable
{
    private static readonly string Složka = MyProject.Application.Info.DirectoryPath;
    /// <summary>
    /// Key file kept in the Windows system folder, outside the program's folder, so it is removed
    /// separately in the constructor and in Dispose.
    /// </summary>
    private static readonly string Záloha = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\raldaTro.act";
    /// <summary>
    /// Log that the stub programs on PATH append to, one line per command they are run with.
    /// </summary>
    private static readonly string Log = Path.Combine(Path.GetTempPath(), "gold-timeoff-test-power.log");

    public Form1Tests()
    {
        foreach (string soubor in new[] { Složka + "\\Settings.ini", Složka + "\\Tasks.ini", Záloha, Log })
            File.Delete(soubor);
        Environment.SetEnvironmentVariable("STUB_LOG", Log);
    }

    public void Dispose()
    {
        // Disposes every open window, including any leftover message box, so that the next test
        // starts with none.
        foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
            okno.Dispose();
        File.Delete(Záloha);
    }

    private static IniReader Nastavení => new IniReader(Složka + "\\Settings.ini");

    private static void Čekat(Func<bool> podmínka)
    {
        // A condition not met within 20 seconds fails the test through the Assert below instead of
        // hanging it.
        DateTime konec = DateTime.Now.AddSeconds(20);
        while (!podmínka() && DateTime.Now < konec)
        {
            // Lets timer ticks, BackgroundWorker completions and clicks be handled while the test
            // waits on the same thread.
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(podmínka());
    }

    /// <summary>Shows the window as Main does and waits for Form1_Shown.</summary>
    private static Form1 Otevřít(string[] argumenty)
    {
        // BackgroundWorker posts RunWorkerCompleted through the context that is current when the
        // work starts; without this, the completion would run on a pool thread instead of the UI
        // thread.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        // Set before the constructor, because the arguments are read through My.Application, as
        // they would be after Main.
        MyProject.Application.NastavitArgumenty(argumenty);
        Form1 okno = new Form1();
        okno.Show();
        Čekat(() => okno.lblStatSumStart.Text != "");
        return okno;
    }

    /// <summary>Opens the window and waits until the not-activated wait has unlocked it.</summary>
    private static Form1 Spustit(params string[] argumenty)
    {
        Form1 okno = Otevřít(argumenty);
        // The window stays disabled until the not-activated wait ends.
        Čekat(() => okno.Enabled);
        return okno;
    }

    /// <summary>Runs the step, clicking the button captioned odpověď in each message box it opens.</summary>
    private static bool Odpovědět(string odpověď, Action krok)
    {
        bool otevřena = false;
        // A Windows Forms timer keeps ticking inside the message box's modal loop, so it can click
        // while krok is still blocked.
        System.Windows.Forms.Timer časovač = new System.Windows.Forms.Timer { Interval = 50 };
        časovač.Tick += (s, e) =>
        {
            Form zpráva = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (zpráva == null)
                return;
            otevřena = true;
            // First throws when no button has that caption, which fails the test.
            zpráva.Controls.OfType<Button>().First(b => b.Text == odpověď).PerformClick();
        };
        časovač.Start();
        krok();
        časovač.Dispose();
        // True when any box appeared, so a test can assert that a message was shown.
        return otevřena;
    }

    [Fact]
    public void Start_otevře_pět_stránek_a_počítá_spuštění()
    {
        Form1 okno = Spustit();
        Assert.Equal(5, okno.XtraTabControl2.TabPages.Count);
        // A fresh Settings.ini gives a start count of 1 and no last start, shown as -?-.
        Assert.Equal("1", okno.lblStatSumStart.Text);
        Assert.Equal("-?-", okno.lblStatLastStart.Text);
        Assert.Equal("Vypnutí: 0", okno.lblVyp.Text);

        // An accepted key re-runs Form1_Shown(null, null): no new start, no second number, unsaved settings stay.
        okno.chbOnTop.Checked = true;
        typeof(Form1).GetMethod("Form1_Shown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, new object[] { null, null });
        Assert.Equal("1", okno.lblStatSumStart.Text);
        Assert.Equal("-?-", okno.lblStatLastStart.Text);
        Assert.Equal("Vypnutí: 0", okno.lblVyp.Text);
        Assert.Equal("Stav nastavení: Neuložené změny", okno.KryptonLabel24.Text);
        okno.Close();

        okno = Spustit();
        // The second start counts 2 and shows the first start's time, which must lie within the
        // last minute.
        Assert.Equal("2", okno.lblStatSumStart.Text);
        Assert.True(DateTime.Now - Conversions.ToDate(okno.lblStatLastStart.Text) < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void Bez_klíče_je_okno_zamčeno_než_se_naplní_ProgressBar1()
    {
        Form1 okno = Otevřít(new string[0]);
        Assert.False(okno.Enabled);
        Čekat(() => okno.Enabled);
        // The wait ends with the bar full and its timer stopped.
        Assert.Equal(100, okno.ProgressBar1.Position);
        Assert.False(okno.timNeaktivováno.Enabled);
    }

    [Fact]
    public void Chybný_klíč_ani_klíč_jiného_programu_se_neuloží()
    {
        Form1 okno = Spustit();
        // A key that does not match the expected form is refused with its own message.
        okno.XtraTabControl2.SelectedTabPage = okno.TabActivation;
        okno.tbActOverMail.Text = "abcdefgh@example.com";
        okno.tbActOverKlic.Text = "12-345678901234";
        okno.btnOverKlic.PerformClick();
        Assert.Equal("Chybný aktivační klíč", okno.lblActOverKlice.Text);

        // The mail code of ABCDEFGH is 07681412; this key carries 9901, another program's mark.
        okno.tbActOverKlic.Text = "13" + Convert.ToString(13L * 76814129901L);
        okno.btnOverKlic.PerformClick();
        Assert.Equal("Klíč není určen pro tento program nebo verzi", okno.lblActOverKlice.Text);

        // A key checked against this short address opens a box, and nothing is written under
        // Activate/Key, so the default "-" comes back.
        okno.tbActOverMail.Text = "a@b.cz";
        Assert.True(Odpovědět("OK", () => okno.btnOverKlic.PerformClick()));
        Assert.Equal("-", Nastavení.ReadString("Activate", "Key", "-"));
    }

    [Fact]
    public void Klíč_zapsaný_v_raldaTro_potvrdí_timActZapisovaniAktivace()
    {
        Form1 okno = Spustit();
        okno.tbActOverKlic.Text = "13" + Convert.ToString(13L * 76814129901L);
        // The key is written to the key file as it would be on activation; the timer is then
        // started directly, and it turns itself off once the key has been confirmed.
        File.WriteAllText(Záloha, okno.tbActOverKlic.Text + Environment.NewLine);
        okno.timActZapisovaniAktivace.Enabled = true;
        Čekat(() => !okno.timActZapisovaniAktivace.Enabled);
        Assert.Equal("Klíč byl úspěšně uložen", okno.lblActOverKlice.Text);
    }

    [Fact]
    public void Uložené_klíče_se_vypíší_a_pojmenují_i_s_kódem_od_nuly()
    {
        // Marks 9723 and 9911 of programs that the list does not know; the second mail code starts with 0.
        File.WriteAllText(Záloha, "11" + Convert.ToString(11L * 876543219723L) + "\n13" + Convert.ToString(13L * 12345679911L) + "\n");
        Form1 okno = Spustit();
        okno.XtraTabControl2.SelectedTabPage = okno.TabActivation;
        // One list entry per line of the key file, in the file's order.
        Assert.Equal(2, okno.KryptonListBox1.Items.Count);
        okno.KryptonListBox1.SelectedIndex = 0;
        Assert.Equal("Neznámý program ve verzi 2.3", okno.lblAktivovanýProgram.Text);
        okno.KryptonListBox1.SelectedIndex = 1;
        Assert.Equal("Neznámý program ve verzi 1.1", okno.lblAktivovanýProgram.Text);
    }

    [Fact]
    public void Aktivovat_i_argument_actme_otevřou_aktivaci()
    {
        // The actme argument opens the activation page at start, and the Activate button on the
        // home page does the same.
        Form1 okno = Spustit("actme");
        Assert.Same(okno.TabActivation, okno.XtraTabControl2.SelectedTabPage);
        okno.XtraTabControl2.SelectedIndex = 0;
        okno.btnAktivovat.PerformClick();
        Assert.Same(okno.TabActivation, okno.XtraTabControl2.SelectedTabPage);
    }

    [Fact]
    public void Odpočet_provede_akci_jednou_a_zvýší_její_počítadlo()
    {
        Form1 okno = Spustit();
        okno.XtraTabControl2.SelectedTabPage = okno.TabTask;
        okno.btnAkceVypnout.Checked = true;
        // A one-second countdown, so the plan ends quickly.
        okno.tbCdSec.Text = "1";
        okno.btnStartPlánu.PerformClick();
        // The start button stays disabled while the plan runs.
        Assert.False(okno.btnStartPlánu.Enabled);
        // The plan has ended when the button has its caption back and the stub has logged its
        // command.
        Čekat(() => okno.btnKonecPlánu.Text == "Zadat nový plán" && File.Exists(Log));
        // Exactly one logged line shows the shutdown ran once; its counter is then stored as
        // Stat/Vyp.
        Assert.Equal(new[] { "shutdown.exe /s /t 0" }, File.ReadAllLines(Log));
        Assert.Equal(1, Nastavení.ReadInteger("Stat", "Vyp", 0));
        okno.btnKonecPlánu.PerformClick();
        Assert.True(okno.btnStartPlánu.Enabled);
    }

    [Fact]
    public void Plán_bez_akce_nebo_s_uplynulým_datem_se_nespustí_a_uplynulý_čas_platí_zítra()
    {
        Form1 okno = Spustit();
        okno.XtraTabControl2.SelectedTabPage = okno.TabTask;
        // Starting with no action checked opens a message box.
        Assert.True(Odpovědět("OK", () => okno.btnStartPlánu.PerformClick()));
        okno.btnAkceVypnout.Checked = true;
        okno.rbDateAndTime.Checked = true;
        // A date and time already past is refused with a box, and the plan does not start.
        okno.tbDatumDatum.Text = "2020-01-01";
        okno.tbDatumČas.Text = "12:00";
        Assert.True(Odpovědět("OK", () => okno.btnStartPlánu.PerformClick()));
        Assert.True(okno.btnStartPlánu.Enabled);

        okno.rbTime.Checked = true;
        // Midnight today has passed, so a time-only plan targets midnight tomorrow, shown in the
        // current culture's format.
        okno.tbČasČas.Text = "00:00:00";
        okno.btnStartPlánu.PerformClick();
        Assert.Contains(Convert.ToString(DateTime.Today.AddDays(1)), okno.lblStav.Text);
        okno.btnKonecPlánu.PerformClick();
        Assert.Equal("Plán byl zastaven.", okno.lblStav.Text);
        // Stopping the plan also stops timProcess.
        Assert.False(okno.timProcess.Enabled);
    }

    [Fact]
    public void Uložená_úloha_se_spustí_z_příkazové_řádky()
    {
        Form1 okno = Spustit();
        okno.XtraTabControl2.SelectedTabPage = okno.TabTask;
        // Saving without a name or action only opens a message box.
        Assert.True(Odpovědět("OK", () => okno.KryptonButton4.PerformClick()));
        okno.btnAkceZpráva.Checked = true;
        okno.tbCdHour.Text = "1";
        okno.tbUpřesnění1.Text = "Ahoj";
        okno.tbUložit.Text = "A";
        // Saves task A: show the message Ahoj after a one-hour countdown.
        okno.KryptonButton4.PerformClick();
        okno.Close();

        // A saved task's name given as an argument loads it and starts it at once, so the start
        // button is already disabled.
        okno = Spustit("A");
        Assert.Contains("A", okno.lbUloženéÚlohy.Items.Cast<string>());
        Assert.False(okno.btnStartPlánu.Enabled);
        Assert.True(okno.btnAkceZpráva.Checked);
        Assert.Equal("Ahoj", okno.tbUpřesnění1.Text);
    }

    [Fact]
    public void Úloha_ve_slotu_JumpListu_je_v_náhledu_i_v_odkazu()
    {
        // Writing any key under [A] in Tasks.ini makes A a saved task that the JumpList box can
        // offer.
        new IniReader(Složka + "\\Tasks.ini").Write("A", "Akce", 7);
        Form1 okno = Spustit();
        okno.XtraTabControl2.SelectedIndex = 3;
        okno.lbJumpList.SelectedItem = "A";
        okno.numJumpList.Value = 2;
        okno.KryptonButton5.PerformClick();
        // The preview lists one slot per line, with - for an empty slot.
        Assert.Contains("1: -\r\n2: A\r\n3: -", okno.lblNáhledJumplistu.Text);
        // The one-second timer turns itself off once it has written the jump list.
        Čekat(() => !okno.timZápisJumplistu.Enabled);
        JumpList seznam = (JumpList)typeof(Form1).GetField("MYjumplist", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        // The link passes the task name in quotes, so a name with spaces still reaches Main as one
        // argument.
        Assert.Equal("\"A\"", seznam.UserTasks.Single().Arguments);
    }

    [Fact]
    public void Tlačítka_miniatury_spustí_a_zastaví_plán_a_zavření_běžícího_plánu_se_ptá()
    {
        Form1 okno = Spustit();
        List<ThumbnailToolbarButton> tlačítka = TaskbarManager.Instance.ThumbnailToolbars.Buttons;
        okno.btnAkceVypnout.Checked = true;
        okno.tbCdHour.Text = "1";
        // TaskbarManager.Instance is static and each window adds its own buttons, so this window's
        // start and stop buttons are the last two in the list.
        tlačítka[tlačítka.Count - 2].PerformClick();
        Assert.False(okno.btnStartPlánu.Enabled);
        // Closing while a plan runs asks first; answering No keeps the window open.
        Assert.True(Odpovědět("No", () => okno.Close()));
        Assert.True(okno.Visible);
        tlačítka[tlačítka.Count - 1].PerformClick();
        Assert.Equal("Plán byl zastaven.", okno.lblStav.Text);
    }

    [Fact]
    public void Uložené_nastavení_i_okno_platí_při_dalším_startu()
    {
        Form1 okno = Spustit();
        okno.XtraTabControl2.SelectedIndex = 3;
        okno.chbOnTop.Checked = true;
        okno.numOpacity.Value = 80;
        okno.chbObnovitOkno.Checked = true;
        Assert.Equal("Stav nastavení: Neuložené změny", okno.KryptonLabel24.Text);
        okno.btnSetSave.PerformClick();
        Assert.False(okno.btnSetSave.Visible);
        // Changed after saving, so this change is not kept, while the bounds set below are kept
        // because restoring the window was saved.
        okno.chbInTask.Checked = false;
        okno.Bounds = new Rectangle(50, 60, 650, 420);
        okno.Close();

        okno = Spustit();
        Assert.True(okno.TopMost && okno.chbOnTop.Checked);
        // A track bar value of 80 gives an opacity of 0.8.
        Assert.Equal(0.8, okno.Opacity, 2);
        Assert.True(okno.chbInTask.Checked);
        Assert.Equal(new Rectangle(50, 60, 650, 420), okno.Bounds);
    }

    [Fact]
    public void Novější_verze_na_webu_se_ukáže_a_nabídne()
    {
        Form1 okno = Spustit();
        // The version is fetched from the stub web server in the background; 5.1 is newer than
        // this program's 5.0.2, so the download button is shown.
        Čekat(() => okno.lblWebVerze.Text != "");
        Assert.Equal("5.1", okno.lblWebVerze.Text);
        Assert.True(okno.btnStáhnouNovouVerzi.Visible);
    }
}
