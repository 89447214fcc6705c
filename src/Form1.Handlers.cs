/*
 * Runs the main form of a scheduling utility: startup checks, activation keys, timed actions,
 * saved tasks, the taskbar jump list, window settings and an update check. Settings, statistics
 * counters, jump-list slots and the stored key share the ini file, and saved tasks go to iniT, one
 * section per task name. Form1_Shown starts everything and calls itself with a null sender to
 * re-check the key. btnStartPlánu_Click fills časAkce and akcePlánu, and timProcess_Tick polls
 * them until the time is reached. UkončitPlán then stops the plan before ProvéstAkci runs the
 * chosen action and counts it in [Stat].
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.WindowsAPICodePack.Taskbar;
using Gold_TimeOff.My;
using Gold_TimeOff.workIni;


namespace Gold_TimeOff
{
    public partial class Form1 : KryptonForm
    {
        #region Události nižší třídy
        /// <summary>
        /// Runs at startup with a real sender and again from btnOverKlic_Click with nulls. The null
        /// call stops after the key check.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                // Creating and then deleting a folder named after the current month tests write
                // access to the program folder. Any failure in either call lands in the catch
                // below.
                MyProject.Computer.FileSystem.CreateDirectory(MyProject.Application.Info.DirectoryPath + "\\" + Convert.ToString(DateTime.Now.Month));
                MyProject.Computer.FileSystem.DeleteDirectory(MyProject.Application.Info.DirectoryPath + "\\" + Convert.ToString(DateTime.Now.Month), Microsoft.VisualBasic.FileIO.DeleteDirectoryOption.DeleteAllContents);
            }
            catch (Exception ex)
            {
                // Offers the help page. A failure to open it is ignored, so the startup continues
                // either way.
                if (Interaction.MsgBox("Chyba 53/001- Přístup odepřen" +  "\r\nChcete otevřít webovou stránku s řešením chyby?", MsgBoxStyle.YesNo, null) == MsgBoxResult.Yes)
                {
                    try
                    {
                        Process.Start("http://web.example/Errors.html");
                    }
                    catch (Exception ex5)
                    {
                    }
                }


                // Without write access, the task, activation and settings pages are turned off,
                // but the rest of the startup still runs.
                TabTask.PageEnabled = false;
                TabActivation.PageEnabled = false;
                TabSettings.PageEnabled = false;
            }
            
            // The start counter, the statistics and the update check belong to the start alone. The
            // activation handler calls Form1_Shown(null, null) to re-check the stored key only.
            if (sender != null)
            {
                // The start count is read, raised by one, saved and shown. A missing key counts
                // from 0, so the first start shows 1.
                int iStart = ini.ReadInteger("Stat", "StSum", 0);
                iStart = iStart + 1;
                ini.Write("Stat", "StSum", iStart);
                lblStatSumStart.Text = Convert.ToString(iStart);
                // The previous start time is shown before it is overwritten with the current time.
                // On the very first start the "-?-" default appears.
                lblStatLastStart.Text = ini.ReadString("Stat", "StLast", "-?-");
                ini.Write("Stat", "StLast", Convert.ToString(DateTime.Now));
                // Each label keeps its designer caption and has the counter appended.
                lblVyp.Text = lblVyp.Text + Convert.ToString(ini.ReadInteger("Stat", "Vyp", 0));
                lblSpa.Text = lblSpa.Text + Convert.ToString(ini.ReadInteger("Stat", "Spa", 0));
                lblOdh.Text = lblOdh.Text + Convert.ToString(ini.ReadInteger("Stat", "Odh", 0));
                lblPro.Text = lblPro.Text + Convert.ToString(ini.ReadInteger("Stat", "Pro", 0));
                lblSta.Text = lblSta.Text + Convert.ToString(ini.ReadInteger("Stat", "Sta", 0));
                lblRes.Text = lblRes.Text + Convert.ToString(ini.ReadInteger("Stat", "Res", 0));
                lblHib.Text = lblHib.Text + Convert.ToString(ini.ReadInteger("Stat", "Hib", 0));
                lblHud.Text = lblHud.Text + Convert.ToString(ini.ReadInteger("Stat", "Hud", 0));
                lblZpr.Text = lblZpr.Text + Convert.ToString(ini.ReadInteger("Stat", "Zpr", 0));
                lblWeb.Text = lblWeb.Text + Convert.ToString(ini.ReadInteger("Stat", "Web", 0));
                // The version download starts only on the real start. A BackgroundWorker that is
                // still busy throws when RunWorkerAsync is called again, so a repeated call would
                // fail.
                bgwActDateDown.RunWorkerAsync();
            }
            lblPcVerze.Text = pcverze;


            // With no stored key, the text box content is checked instead.
            string sActInput = ini.ReadString("Activate", "Key", tbActOverKlic.Text);
            try
            {
                // After the dashes are removed, the first two digits are the divisor and the rest
                // is the dividend. The quotient's text is padded and cut below.
                sActInput = sActInput.Replace("-", "");
                sActInput = Conversions.ToString(Operators.DivideObject(Conversion.Int(sActInput.Remove(0, 2)), Conversion.Int(sActInput.Substring(0, 2))));
                // Quotients of 9 to 11 characters are padded to twelve with leading zeros, for
                // example a 10-character quotient gets "00". Shorter ones stay short, and the
                // Substring below then throws.
                if (sActInput.Length == 11)
                    sActInput = "0" + sActInput;
                else if (sActInput.Length == 10)
                    sActInput = "00" + sActInput;
                else if (sActInput.Length == 9)
                    sActInput = "000" + sActInput;
                // Characters 8 to 11 of the twelve are the program mark. They must equal
                // oznaceniprogramu for the program to count as activated.
                sActInput = sActInput.Substring(8, 4);
                if (sActInput.ToString() == oznaceniprogramu)
                {
                    aktivováno = true;
                    lblStavAktivace.Text = "Program je aktivován. Omezení jsou deaktivována.";
                    btnAktivovat.Text = "Aktivovat další program";
                    ProgressBar1.Visible = false;
                    panAktiv.StateCommon.Back.Color1 = Color.FromArgb(191, 210, 234);
                    this.Refresh();
                }

            }
            catch (Exception ex)
            {
                // Reached when the key cannot be parsed or is too short. The form is locked and
                // timNeaktivováno unlocks it once ProgressBar1 is full.
                panAktiv.StateCommon.Back.Color1 = Color.FromArgb(255, 128, 255);
                this.Refresh();
                timNeaktivováno.Enabled = true;
                this.Enabled = false;
            }
            // Re-checking the key for btnOverKlic_Click ends here.
            if (sender == null)
                return;

            string nText = "";
            string commandArgPrefix = "";

            // commandArgPrefix is empty, so every argument matches and nText ends up holding the
            // last argument in its original case. ToLower only affects the test.
            foreach (string argument in MyProject.Application.CommandLineArgs)
            {
                if (argument.ToLower().StartsWith(commandArgPrefix))
                {
                    nText = argument.Remove(0, commandArgPrefix.Length);
                }
            }

            CommandInputArg = nText;


            // "actme" opens the Activation page. Any other argument is taken as a saved task name,
            // which is loaded and started at once.
            if (CommandInputArg == "actme")
            {
                XtraTabControl2.SelectedTabPage = TabActivation;
            }
            else if (CommandInputArg != "")
            {
                XtraTabControl2.SelectedTabPage = TabTask;
                // Setting the text raises lbUloženéÚlohy_TextChanged, which loads the task from
                // iniT directly. That is why this works before the list is filled below.
                lbUloženéÚlohy.Text = CommandInputArg;
                btnStartPlánu_Click(null, null);
            }


            // Resets the settings status, because loading the controls may have raised
            // Nastavení_Changed.
            KryptonLabel24.Text = "Stav nastavení: Žádné změny";
            panSetZměny.StateCommon.Back.Color1 = Color.FromArgb(244, 244, 244);

            btnSetSave.Visible = false;
            this.Refresh();

            // Načítání naplánovaných úloh
            lbUloženéÚlohy.Items.Clear();
            lbJumpList.Items.Clear();
            // Section names are added until the index runs past the end. The resulting exception
            // ends the loop, so at most 1000 tasks are listed. Each pass re-reads the section
            // names.
            for (int i = 0; i <= 999; i++)
            {
                try
                {
                    lbUloženéÚlohy.Items.Add(iniT.GetSectionNames()[i]);
                    lbJumpList.Items.Add(iniT.GetSectionNames()[i]);
                }
                catch (Exception ex)
                {
                    break;
                }
            }
            

            try
            {
                // The taskbar thumbnail buttons share the handlers of the form's start and stop
                // buttons. Errors from the taskbar API, such as on systems without it, are
                // ignored.
                ThumbnailToolbarButton buttonStart = new ThumbnailToolbarButton(Gold_TimeOff.My.Resources.Resources.start, "Spustit plánovanou úlohu");
                ThumbnailToolbarButton buttonStop = new ThumbnailToolbarButton(Gold_TimeOff.My.Resources.Resources._stop, "Zastavit plánovanou úlohu");
                buttonStart.Click += btnStartPlánu_Click;
                buttonStop.Click += btnKonecPlánu_Click;

                TaskbarManager.Instance.ThumbnailToolbars.AddButtons(this.Handle, new ThumbnailToolbarButton[] { buttonStart, buttonStop });
            }
            catch (Exception ex)
            {
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The position and size are saved only for a normal window. A window filling the
            // working area, maximized, minimized or exactly half the working width is skipped, for
            // example 960 pixels wide on a 1920-pixel area.
            if (this.Size.Width == MyProject.Computer.Screen.WorkingArea.Width & this.Size.Height == MyProject.Computer.Screen.WorkingArea.Height)
            {
            }
            else if (this.WindowState == FormWindowState.Maximized)
            {
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
            }
            else if (this.Size.Width == MyProject.Computer.Screen.WorkingArea.Width / 2d)
            {
            }
            else
            {
                ini.Write("General", "LocX", this.Location.X);
                ini.Write("General", "LocY", this.Location.Y);
                ini.Write("General", "SizX", this.Size.Width);
                ini.Write("General", "SizY", this.Size.Height);
            }

            // A finished plan leaves this caption, and then the window closes without asking.
            if (btnKonecPlánu.Text == "Zadat nový plán")
                return;
            // btnStartPlánu stays disabled while a plan runs. Answering No cancels the closing and
            // keeps the plan alive.
            if (!btnStartPlánu.Enabled)
                if (Interaction.MsgBox("Uzavřením tohoto okna dojde k zastavení plánu.\r\nPřejete si tedy zastavit plán a zavřít toto okno?", MsgBoxStyle.YesNo, null) == MsgBoxResult.No)
                    e.Cancel = true;
        }
        #endregion
        #region Ostatní metody
        /// <summary>
        /// Checks a key against the mail text. The first eight digits of the decoded key must match
        /// a code derived from the mail, and the last four must match the program mark. Any
        /// exception, such as a mail shorter than eight characters or non-numeric key text, ends in
        /// the input-error message.
        /// </summary>
        private void btnOverKlic_Click(object sender, EventArgs e)
        {
            PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(244, 244, 244);
            this.Refresh();
            try
            {
                bool aCorrect = true;
                string actCode = "";
                string aKey = "";
                tbActOverMail.Text = tbActOverMail.Text.ToUpper();
                // Each of the first eight mail letters becomes one digit, two letters per digit,
                // and any other character becomes 4. For example "AB" gives "07".
                for (int i = 0; i <= 7; i++)
                {
                    if (tbActOverMail.Text.Substring(i, 1) == "A" | tbActOverMail.Text.Substring(i, 1) == "Z")
                        actCode += Convert.ToString(0);
                    else if (tbActOverMail.Text.Substring(i, 1) == "B" | tbActOverMail.Text.Substring(i, 1) == "O")
                        actCode += Convert.ToString(7);
                    else if (tbActOverMail.Text.Substring(i, 1) == "C" | tbActOverMail.Text.Substring(i, 1) == "N")
                        actCode += Convert.ToString(6);
                    else if (tbActOverMail.Text.Substring(i, 1) == "D" | tbActOverMail.Text.Substring(i, 1) == "P")
                        actCode += Convert.ToString(8);
                    else if (tbActOverMail.Text.Substring(i, 1) == "E" | tbActOverMail.Text.Substring(i, 1) == "Q")
                        actCode += Convert.ToString(1);
                    else if (tbActOverMail.Text.Substring(i, 1) == "F" | tbActOverMail.Text.Substring(i, 1) == "R")
                        actCode += Convert.ToString(4);
                    else if (tbActOverMail.Text.Substring(i, 1) == "G" | tbActOverMail.Text.Substring(i, 1) == "S")
                        actCode += Convert.ToString(1);
                    else if (tbActOverMail.Text.Substring(i, 1) == "H" | tbActOverMail.Text.Substring(i, 1) == "T")
                        actCode += Convert.ToString(2);
                    else if (tbActOverMail.Text.Substring(i, 1) == "I" | tbActOverMail.Text.Substring(i, 1) == "U")
                        actCode += Convert.ToString(3);
                    else if (tbActOverMail.Text.Substring(i, 1) == "J" | tbActOverMail.Text.Substring(i, 1) == "V")
                        actCode += Convert.ToString(5);
                    else if (tbActOverMail.Text.Substring(i, 1) == "K" | tbActOverMail.Text.Substring(i, 1) == "W")
                        actCode += Convert.ToString(7);
                    else if (tbActOverMail.Text.Substring(i, 1) == "L" | tbActOverMail.Text.Substring(i, 1) == "X")
                        actCode += Convert.ToString(9);
                    else if (tbActOverMail.Text.Substring(i, 1) == "M" | tbActOverMail.Text.Substring(i, 1) == "Y")
                        actCode += Convert.ToString(5);
                    else
                        actCode += Convert.ToString(4);
                }

                aKey = tbActOverKlic.Text.Replace("-", "");
                // The same division and twelve-digit padding as in Form1_Shown.
                aKey = Conversions.ToString(Operators.DivideObject(Conversion.Int(aKey.Remove(0, 2)), Conversion.Int(aKey.Substring(0, 2))));

                if (aKey.Length == 11)
                    aKey = "0" + aKey;
                else if (aKey.Length == 10)
                    aKey = "00" + aKey;
                else if (aKey.Length == 9)
                    aKey = "000" + aKey;

                // The full twelve digits are kept for the mark check, and aKey keeps only the
                // first eight for comparison with actCode.
                string aKeyOringal = aKey;
                aKey = aKey.Remove(8, 4);

                if (actCode == aKey)
                {
                    //---Zadání správného aktivačního kódu

                    if (oznaceniprogramu != aKeyOringal.Substring(8, 4))
                    {
                        // The key fits the mail but carries another program's mark, so nothing is
                        // saved.
                        lblActOverKlice.Text = "Klíč není určen pro tento program nebo verzi";
                        PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(255, 192, 255);
                        this.Refresh();
                        return;
                    }

                    aCorrect = true;
                    lblActOverKlice.Text = "Aktivační klíč uložen";
                    lblActOverKlice.Visible = true;
                }
                else
                {
                    //---Zadán aktivační klíč nesouhlasí
                    aCorrect = false;
                    lblActOverKlice.Text = "Chybný aktivační klíč";
                    lblActOverKlice.Visible = true;
                    PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(255, 128, 255);
                    this.Refresh();
                }

                if (aCorrect == true)
                {
                    //Uloží do INI
                    ini.Write("Activate", "Key", tbActOverKlic.Text);
                    // Záloha klíče do raldaTro.act, kterou timActZapisovaniAktivace ověří
                    try
                    {
                        // The key is appended as a new line to raldaTro.act in the system folder.
                        // A failed write is ignored here and shows up when
                        // timActZapisovaniAktivace cannot find the line.
                        File.AppendAllText(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\raldaTro.act", tbActOverKlic.Text + System.Environment.NewLine);
                    }
                    catch (Exception ex)
                    {
                    }
                    // The check of the saved key starts at 500 ms, and the tick handler raises the
                    // interval.
                    timActZapisovaniAktivace.Interval = 500;
                    timActZapisovaniAktivace.Enabled = true;

                    //---Counter from BlueBoard.cz
                    try
                    {
                        // Loading the counter page in nwebbrowser records the activation. Errors
                        // are ignored.
                        nwebbrowser.Url = new Uri("http://www.blueboard.cz/dcounter.php?hid=YOUR_COUNTER_ID&down=true&url=http://web.example/aktual/sendPoint/gto502");
                    }
                    catch (Exception ex)
                    {
                    }

                    PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(191, 210, 234);
                    this.Refresh();
                    // Re-evaluates the stored key so that the activated state is applied.
                    Form1_Shown(null, null);

                }
                else
                {
                    // Reached only for a wrong key. The earlier branch has already set the panel
                    // colour and shown the message.
                    PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(255, 128, 255);
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Chyba ve vstupních datech. Překontrolujte je.", MsgBoxStyle.OkOnly, null);
            }
        }
        #endregion
        #region Záloha RaldaTro aktivací
        /// <summary>
        /// Reads raldaTro.act from the system folder and lists its lines. Each tick without a
        /// matching line lengthens the interval by 500 ms, and past 2500 ms the save is reported as
        /// failed.
        /// </summary>
        private void timActZapisovaniAktivace_Tick(object sender, EventArgs e)
        {
            // The list is refilled on every tick from the file's current content.
            KryptonListBox1.Items.Clear();
            RichTextBox tBox = new RichTextBox();
            try
            {
                // If the file cannot be loaded, failure is reported, but the loops below still run
                // on the empty box and end at once.
                tBox.LoadFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\raldaTro.act", RichTextBoxStreamType.PlainText);
            }
            catch (Exception ex)
            {
                lblActOverKlice.Text = "Klíč se nepodařilo uložit";
                lblActOverKlice.Visible = true;
                timActZapisovaniAktivace.Enabled = false;
                PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(255, 192, 255);
                this.Refresh();
            }

            // Lines are added until the index passes the end and the exception ends the loop.
            int j = 0;
            while (true)
            {
                try
                {
                    KryptonListBox1.Items.Add(tBox.Lines[j]);
                    j += 1;
                }
                catch (Exception ex)
                {
                    break;
                }

            }

            j = 0;
            while (true)
            {
                try
                {
                    // A line equal to the entered key means the save worked. The timer stops and
                    // the search ends.
                    if (Operators.ConditionalCompareObjectEqual(KryptonListBox1.Items[j], tbActOverKlic.Text, false))
                    {
                        //Uložení úspěšné
                        lblActOverKlice.Text = "Klíč byl úspěšně uložen";
                        lblActOverKlice.Visible = true;
                        PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(191, 210, 234);
                        this.Refresh();
                        timActZapisovaniAktivace.Enabled = false;
                        break;
                    }
                    // Every line checked before a match adds 500 ms. Starting from 500, five
                    // non-matching lines raise it to 3000 and failure is reported, though a later
                    // match can still report success.
                    timActZapisovaniAktivace.Interval = timActZapisovaniAktivace.Interval + 500;
                    if (timActZapisovaniAktivace.Interval > 2500)
                    {
                        //Uložení neúspěšné
                        lblActOverKlice.Text = "Klíč se nepodařilo uložit";
                        lblActOverKlice.Visible = true;
                        timActZapisovaniAktivace.Enabled = false;
                        PanActZadávání.StateCommon.Back.Color1 = Color.FromArgb(255, 192, 255);
                        this.Refresh();
                    }
                    j += 1;
                }
                catch (Exception ex)
                {
                    break;
                }
            }

            // Every line is decoded as a key, and the first one carrying this program's mark
            // activates the program.
            string aKey = "";
            j = 0;
            while (true)
            {
                try
                {
                    aKey = tBox.Lines[j].ToString();

                    aKey = aKey.Replace("-", "");
                    aKey = Conversions.ToString(Operators.DivideObject(Conversion.Int(aKey.Remove(0, 2)), Conversion.Int(aKey.Substring(0, 2))));
                    // Padded to twelve digits as in Form1_Shown and btnOverKlic_Click, so digits 8
                    // to 11 are the program mark also when the mail code starts with 0.
                    if (aKey.Length >= 9)
                        aKey = aKey.PadLeft(12, '0');
                    // Characters 8 to 11 are the program mark, as in Form1_Shown.
                    aKey = aKey.Substring(8, 4);

                    j += 1;
                    if (aKey.ToString() == oznaceniprogramu)
                    {
                        aktivováno = true;
                        lblStavAktivace.Text = "Program je aktivován. Omezení jsou deaktivována.";
                        btnAktivovat.Text = "Aktivovat další program";
                        ProgressBar1.Visible = false;
                        panAktiv.StateCommon.Back.Color1 = Color.FromArgb(191, 210, 234);
                        this.Refresh();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Reached on an undecodable line, and also when the index runs past the last
                    // line without a match. Either way the form is locked as in Form1_Shown.
                    panAktiv.StateCommon.Back.Color1 = Color.FromArgb(255, 128, 255);
                    this.Refresh();
                    timNeaktivováno.Enabled = true;
                    this.Enabled = false;
                    break;
                }
            }
            
        }
        #endregion

        private void XtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The Activation page lists the stored keys and the Settings page previews the jump list.
            if (XtraTabControl2.SelectedTabPage == TabActivation)
            {
                try
                {
                    KryptonListBox1.Items.Clear();
                    RichTextBox tBox = new RichTextBox();
                    // The same file as in timActZapisovaniAktivace. Its absence leaves the list
                    // empty without a message.
                    tBox.LoadFile(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System) + "\\raldaTro.act", RichTextBoxStreamType.PlainText);

                    int j = 0;
                    while (true)
                    {
                        try
                        {
                            KryptonListBox1.Items.Add(tBox.Lines[j]);
                            j += 1;
                        }
                        catch (Exception ex)
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                
            }
            else if (XtraTabControl2.SelectedTabPage == TabSettings)
            {
                lblNáhledJumplistu.Text = "Náhled položek JumListu:";
                // The preview shows all seven jump-list slots, with "-" for an empty one.
                for (int i = 1; i <= 7; i++)
                {
                    try
                    {
                        lblNáhledJumplistu.Text = lblNáhledJumplistu.Text + "\r\n" + Convert.ToString(i) + ": " + ini.ReadString("JumpList", "Item" + Convert.ToString(i) + "Name", "-");
                    }
                    catch (Exception ex)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Decodes the selected stored key and shows which program and version it belongs to.
        /// Errors are ignored, so an undecodable line leaves the label unchanged.
        /// </summary>
        private void KryptonListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string aKey;
                aKey = Convert.ToString(KryptonListBox1.SelectedItem);
                
                aKey = aKey.Replace("-", "");
                aKey = Conversions.ToString(Operators.DivideObject(Conversion.Int(aKey.Remove(0, 2)), Conversion.Int(aKey.Substring(0, 2))));
                // Padded to twelve digits as in Form1_Shown.
                if (aKey.Length >= 9)
                    aKey = aKey.PadLeft(12, '0');
                // Gives the four-character mark: the first two digits pick the program name and
                // the last two give the version.
                aKey = aKey.Substring(8, 4);

                string aKeyID = aKey.Substring(0, 2);
                if (aKeyID == "19")
                {
                    lblAktivovanýProgram.Text = "Gold! EasyStart";
                }
                else if (aKeyID == "37")
                {
                    lblAktivovanýProgram.Text = "Gold! MyMemory";
                }
                else if (aKeyID == "64")
                {
                    lblAktivovanýProgram.Text = "Gold! DriveSpace";
                }
                else if (aKeyID == "55")
                {
                    lblAktivovanýProgram.Text = "Gold! TimeOff";
                }
                else if (aKeyID == "94")
                {
                    lblAktivovanýProgram.Text = "Gold! StartUpControl";
                }
                else if (aKeyID == "26")
                {
                    lblAktivovanýProgram.Text = "Gold! PassCage";
                }
                else if (aKeyID == "41")
                {
                    lblAktivovanýProgram.Text = "Gold! CsList";
                }
                else
                {
                    lblAktivovanýProgram.Text = "Neznámý program ve verzi";
                }
                string aKeyIDv = aKey.Substring(2, 2);
                // A dot goes between the two version digits, so "52" shows as "5.2".
                aKeyIDv = aKeyIDv.Insert(1, ".");
                lblAktivovanýProgram.Text = lblAktivovanýProgram.Text + " " + Convert.ToString(aKeyIDv);
            }
            catch (Exception ex)
            {

            }
        }

        private void KryptonButton1_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://portal.example/");
            }
            catch (Exception ex)
            {
            }
        }

        #region Aktivace
        /// <summary>
        /// Not activated: the form stays locked while ProgressBar1 fills, then it is usable again.
        /// </summary>
        private void timNeaktivováno_Tick(object sender, EventArgs e)
        {
            // A bar that is already full starts again from 0, so the lock can repeat.
            if (ProgressBar1.Position >= 100)
                ProgressBar1.Position = 0;
            // At 4 per tick the bar is full after 25 ticks, and only then is the form enabled
            // again.
            ProgressBar1.Increment(4);
            if (ProgressBar1.Position < 100)
                return;
            timNeaktivováno.Enabled = false;
            this.Enabled = true;
        }

        private void btnAktivovat_Click(object sender, EventArgs e)
        {
            XtraTabControl2.SelectedTabPage = TabActivation;
        }
        #endregion
        #region Aktualizace
        // Runs on a thread-pool thread: it touches no control.
        private void bgwActDateDown_DoWork(object sender, DoWorkEventArgs e)
        {
            // The trimmed text of the version file becomes e.Result. A download error reaches
            // RunWorkerCompleted as e.Error.
            e.Result = new System.Net.WebClient().DownloadString("http://web.example/aktual/verze.txt").Trim();
        }

        private void bgwActDateDown_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lblWebVerze.Text = "Verze na webu není známa";
                return;
            }
            lblWebVerze.Text = Convert.ToString(e.Result);
            // The download button appears only when the web version text differs from pcverze.
            btnStáhnouNovouVerzi.Visible = lblWebVerze.Text != pcverze;
        }

        private void btnStáhnouNovouVerzi_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://web.example/Download.html");
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Plán
        /// <summary>
        /// Time at which the running plan fires, set by btnStartPlánu_Click and read by
        /// timProcess_Tick.
        /// </summary>
        private DateTime časAkce;

        // Akce běžícího plánu, index tlačítka v ChSAkce
        private int akcePlánu;

        // Klíče počítadel v [Stat], v pořadí tlačítek ChSAkce
        private static readonly string[] klíčeAkcí = { "Vyp", "Res", "Spa", "Hib", "Odh", "Pro", "Hud", "Zpr", "Web", "Sta" };

        // Co akce potřebuje: popis|popisek tbUpřesnění1|popisek tbUpřesnění2, v pořadí tlačítek ChSAkce
        private static readonly string[] upřesněníAkcí =
        {
            "Akce nepotřebuje upřesnění.||", "Akce nepotřebuje upřesnění.||", "Akce nepotřebuje upřesnění.||",
            "Akce nepotřebuje upřesnění.||", "Akce nepotřebuje upřesnění.||",
            "Zadejte program a jeho parametry.|Program:|Parametry:", "Zadejte hudební soubor (WAV).|Soubor:|",
            "Zadejte text zprávy.|Zpráva:|", "Zadejte adresu webové stránky.|Adresa:|",
            "Zadejte adresu souboru a kam jej uložit.|Adresa:|Uložit do:"
        };

        /// <summary>
        /// Key names in the same order as the fields returned by PolePlánu. UložitPlánDo and
        /// NačístPlánZ pair them by index, so both arrays must change together.
        /// </summary>
        private static readonly string[] klíčePlánu = { "CdHour", "CdMin", "CdSec", "Datum", "DatumCas", "Cas", "Upresneni1", "Upresneni2" };

        private Control[] PolePlánu => new Control[] { tbCdHour, tbCdMin, tbCdSec, tbDatumDatum, tbDatumČas, tbČasČas, tbUpřesnění1, tbUpřesnění2 };

        /// <summary>
        /// Shows the description and the two field captions for the checked action. With nothing
        /// checked the index is -1 and the "Zvolte akci" entry is used.
        /// </summary>
        private void btnAkce_CheckedChanged(object sender, EventArgs e)
        {
            int i = ChSAkce.CheckButtons.IndexOf(ChSAkce.CheckedButton);
            // Each entry splits on "|" into exactly three parts, which the three labels below rely
            // on.
            string[] upřesnění = (i < 0 ? "Zvolte akci.||" : upřesněníAkcí[i]).Split('|');
            lblUpřesnění.Text = upřesnění[0];
            KryptonLabel42.Text = upřesnění[1];
            KryptonLabel43.Text = upřesnění[2];
        }

        private void btnStartPlánu_Click(object sender, EventArgs e)
        {
            if (ChSAkce.CheckedButton == null)
            {
                Interaction.MsgBox("Zvolte akci, která se má provést.", MsgBoxStyle.OkOnly, null);
                return;
            }
            try
            {
                // Countdown adds the hours, minutes and seconds to now. Date and time parses both
                // fields together. Otherwise only the time of day is used.
                if (rbCountdown.Checked)
                    časAkce = DateTime.Now.AddHours(Conversions.ToDouble(tbCdHour.Text)).AddMinutes(Conversions.ToDouble(tbCdMin.Text)).AddSeconds(Conversions.ToDouble(tbCdSec.Text));
                else if (rbDateAndTime.Checked)
                    časAkce = Conversions.ToDate(tbDatumDatum.Text + " " + tbDatumČas.Text);
                else
                {
                    // Čas, který dnes již uplynul, platí pro zítřek
                    časAkce = DateTime.Today.Add(Conversions.ToDate(tbČasČas.Text).TimeOfDay);
                    // For example, entering 07:30 at 18:00 gives 07:30 on the next day.
                    if (časAkce <= DateTime.Now)
                        časAkce = časAkce.AddDays(1);
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Zadaný čas není platný.", MsgBoxStyle.OkOnly, null);
                return;
            }
            // Mainly catches a countdown of zero or a date and time already past.
            if (časAkce <= DateTime.Now)
            {
                Interaction.MsgBox("Zadaný čas již uplynul.", MsgBoxStyle.OkOnly, null);
                return;
            }

            // The action index is captured now, so later changes to the buttons do not affect the
            // running plan.
            akcePlánu = ChSAkce.CheckButtons.IndexOf(ChSAkce.CheckedButton);
            btnStartPlánu.Enabled = false;
            grAkce.Enabled = false;
            grPodmínky.Enabled = false;
            grUpřesnění.Enabled = false;
            pbPlán.Visible = true;
            btnKonecPlánu.Text = "Zastavit plán";
            timProcess.Enabled = true;
            // The first tick runs at once, so the status line fills without waiting for the timer
            // interval.
            timProcess_Tick(null, null);
        }

        private void timProcess_Tick(object sender, EventArgs e)
        {
            TimeSpan zbývá = časAkce - DateTime.Now;
            if (zbývá.Ticks > 0)
            {
                // The remaining time shows as days.hours:minutes:seconds, for example 1.02:03:04.
                lblStav.Text = ChSAkce.CheckButtons[akcePlánu].Text + " v " + Convert.ToString(časAkce) + ", zbývá " + zbývá.ToString(@"d\.hh\:mm\:ss");
                return;
            }
            // The timer stops before the action, so a message box that keeps the action waiting
            // does not let it run again.
            UkončitPlán("Provedeno: " + ChSAkce.CheckButtons[akcePlánu].Text);
            ProvéstAkci(akcePlánu);
        }

        /// <summary>
        /// Runs action akce, an index into the ChSAkce buttons from 0 to 9. The same index selects
        /// the counter key in klíčeAkcí.
        /// </summary>
        private void ProvéstAkci(int akce)
        {
            // The counter rises before the action runs, so a failed action is still counted.
            ini.Write("Stat", klíčeAkcí[akce], ini.ReadInteger("Stat", klíčeAkcí[akce], 0) + 1);
            try
            {
                // Cases 0 to 4 start system commands for shutdown, restart, sleep, hibernation and
                // logoff. Cases 5 to 9 use the detail fields. Any exception is ignored.
                switch (akce)
                {
                    case 0: Process.Start("shutdown.exe", "/s /t 0"); break;
                    case 1: Process.Start("shutdown.exe", "/r /t 0"); break;
                    case 2: Process.Start("rundll32.exe", "powrprof.dll,SetSuspendState 0,1,0"); break;
                    case 3: Process.Start("shutdown.exe", "/h"); break;
                    case 4: Process.Start("shutdown.exe", "/l"); break;
                    case 5: Process.Start(tbUpřesnění1.Text, tbUpřesnění2.Text); break;
                    case 6: MyProject.Computer.Audio.Play(tbUpřesnění1.Text); break;
                    case 7: Interaction.MsgBox(tbUpřesnění1.Text, MsgBoxStyle.OkOnly, null); break;
                    case 8: Process.Start(tbUpřesnění1.Text); break;
                    case 9: MyProject.Computer.Network.DownloadFile(tbUpřesnění1.Text, tbUpřesnění2.Text); break;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Stops the timer and leaves the form locked. The caption set here tells
        /// btnKonecPlánu_Click and Form1_FormClosing that the plan is over.
        /// </summary>
        private void UkončitPlán(string stav)
        {
            timProcess.Enabled = false;
            pbPlán.Visible = false;
            lblStav.Text = stav;
            btnKonecPlánu.Text = "Zadat nový plán";
        }

        private void btnKonecPlánu_Click(object sender, EventArgs e)
        {
            // After the plan ends, the first click unlocks the input groups for a new plan. While
            // the plan runs, the click stops it.
            if (btnKonecPlánu.Text == "Zadat nový plán")
            {
                grAkce.Enabled = true;
                grPodmínky.Enabled = true;
                grUpřesnění.Enabled = true;
                btnStartPlánu.Enabled = true;
                lblStav.Text = "";
            }
            else
                UkončitPlán("Plán byl zastaven.");
        }

        /// <summary>
        /// Writes the checked action index, the condition index and all eight fields into one
        /// section of the given file.
        /// </summary>
        private void UložitPlánDo(IniReader soubor, string sekce)
        {
            soubor.Write(sekce, "Akce", ChSAkce.CheckButtons.IndexOf(ChSAkce.CheckedButton));
            // Gives 0, 1 or 2 for countdown, date and time, or time of day, and -1 when none is
            // checked.
            soubor.Write(sekce, "Podminka", Array.IndexOf(new[] { rbCountdown.Checked, rbDateAndTime.Checked, rbTime.Checked }, true));
            Control[] pole = PolePlánu;
            for (int i = 0; i < klíčePlánu.Length; i++)
                soubor.Write(sekce, klíčePlánu[i], pole[i].Text);
        }

        private void NačístPlánZ(IniReader soubor, string sekce)
        {
            int akce = soubor.ReadInteger(sekce, "Akce", -1);
            // A stored -1 clears the action choice.
            ChSAkce.CheckedButton = akce >= 0 ? ChSAkce.CheckButtons[akce] : null;
            new[] { rbCountdown, rbDateAndTime, rbTime }[soubor.ReadInteger(sekce, "Podminka", 0)].Checked = true;
            Control[] pole = PolePlánu;
            for (int i = 0; i < klíčePlánu.Length; i++)
                pole[i].Text = soubor.ReadString(sekce, klíčePlánu[i], "");
        }

        /// <summary>
        /// Saves the current plan under the typed name in iniT. The same name overwrites its
        /// section, and the name is added to the lists only once.
        /// </summary>
        private void KryptonButton4_Click(object sender, EventArgs e)
        {
            if (tbUložit.Text.Trim() == "")
            {
                Interaction.MsgBox("Zadejte název úlohy.", MsgBoxStyle.OkOnly, null);
                return;
            }
            UložitPlánDo(iniT, tbUložit.Text);
            if (!lbUloženéÚlohy.Items.Contains(tbUložit.Text))
            {
                lbUloženéÚlohy.Items.Add(tbUložit.Text);
                lbJumpList.Items.Add(tbUložit.Text);
            }
        }

        // Chosen from the list, or put there by the command line before btnStartPlánu_Click
        private void lbUloženéÚlohy_TextChanged(object sender, EventArgs e)
        {
            // Loads only names that exist as sections in iniT. Other text leaves the fields as
            // they are.
            if (Array.IndexOf(iniT.GetSectionNames(), lbUloženéÚlohy.Text) >= 0)
                NačístPlánZ(iniT, lbUloženéÚlohy.Text);
        }

        /// <summary>
        /// A plan saved to a separate file always uses the section "Plan", which btnOpen_Click
        /// reads back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveDialog.ShowDialog() == DialogResult.OK)
                UložitPlánDo(new IniReader(SaveDialog.FileName), "Plan");
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (OpenDialog.ShowDialog() == DialogResult.OK)
                NačístPlánZ(new IniReader(OpenDialog.FileName), "Plan");
        }
        #endregion
        #region JumpList
        /// <summary>
        /// Puts the task name into the slot chosen by numJumpList, from 1 to 7.
        /// </summary>
        private void KryptonButton5_Click(object sender, EventArgs e)
        {
            ini.Write("JumpList", "Item" + Convert.ToString(numJumpList.Value) + "Name", lbJumpList.Text);
            // Refreshes the preview, which is rebuilt only while the Settings page is selected.
            XtraTabControl2_SelectedPageChanged(null, null);
            // The timer rebuilds the jump list on its next tick.
            timZápisJumplistu.Enabled = true;
        }

        // Builds the jump list from its seven slots: each a link that starts this program with the task's name.
        private void timZápisJumplistu_Tick(object sender, EventArgs e)
        {
            // Stopped first, so the rebuild runs once per enable.
            timZápisJumplistu.Enabled = false;
            try
            {
                if (MYjumplist == null)
                    MYjumplist = JumpList.CreateJumpListForIndividualWindow(TaskbarManager.Instance.ApplicationId, this.Handle);
                // The list is built anew from the ini slots each time, so a cleared slot
                // disappears.
                MYjumplist.ClearAllUserTasks();
                for (int i = 1; i <= 7; i++)
                {
                    // Each link passes the quoted task name as an argument. On start, Form1_Shown
                    // loads that task and starts it.
                    string úloha = ini.ReadString("JumpList", "Item" + Convert.ToString(i) + "Name", "");
                    if (úloha != "")
                        MYjumplist.AddUserTasks(new JumpListLink(Application.ExecutablePath, úloha) { Arguments = "\"" + úloha + "\"" });
                }
                MYjumplist.Refresh();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #region Nastavení
        /// <summary>
        /// Loads the window settings, applies them, and restores the saved position and size when
        /// enabled. A SizX of 0 means nothing has been saved yet.
        /// </summary>
        private void NačístNastavení()
        {
            chbOnTop.Checked = Convert.ToBoolean(ini.ReadInteger("General", "OnTop", 0));
            numOpacity.Value = ini.ReadInteger("General", "Opacity", 100);
            chbInTask.Checked = Convert.ToBoolean(ini.ReadInteger("General", "InTask", 1));
            chbHideToSysTray.Checked = Convert.ToBoolean(ini.ReadInteger("General", "HideToSysTray", 0));
            chbObnovitOkno.Checked = Convert.ToBoolean(ini.ReadInteger("General", "RestoreWindow", 0));
            PoužítNastavení();
            if (chbObnovitOkno.Checked & ini.ReadInteger("General", "SizX", 0) > 0)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(ini.ReadInteger("General", "LocX", 0), ini.ReadInteger("General", "LocY", 0));
                this.Size = new Size(ini.ReadInteger("General", "SizX", 0), ini.ReadInteger("General", "SizY", 0));
            }
        }

        private void PoužítNastavení()
        {
            this.TopMost = chbOnTop.Checked;
            // numOpacity holds a percentage, so 80 gives an opacity of 0.8.
            this.Opacity = numOpacity.Value / 100d;
            this.ShowInTaskbar = chbInTask.Checked;
        }

        /// <summary>
        /// Marks the settings as changed and shows the save button until btnSetSave_Click stores
        /// them.
        /// </summary>
        private void Nastavení_Changed(object sender, EventArgs e)
        {
            KryptonLabel24.Text = "Stav nastavení: Neuložené změny";
            panSetZměny.StateCommon.Back.Color1 = Color.FromArgb(255, 192, 128);
            btnSetSave.Visible = true;
        }

        /// <summary>
        /// Booleans are stored as 0 or 1, as NačístNastavení reads them.
        /// </summary>
        private void btnSetSave_Click(object sender, EventArgs e)
        {
            ini.Write("General", "OnTop", Convert.ToInt32(chbOnTop.Checked));
            ini.Write("General", "Opacity", numOpacity.Value);
            ini.Write("General", "InTask", Convert.ToInt32(chbInTask.Checked));
            ini.Write("General", "HideToSysTray", Convert.ToInt32(chbHideToSysTray.Checked));
            ini.Write("General", "RestoreWindow", Convert.ToInt32(chbObnovitOkno.Checked));
            PoužítNastavení();
            KryptonLabel24.Text = "Stav nastavení: Žádné změny";
            panSetZměny.StateCommon.Back.Color1 = Color.FromArgb(244, 244, 244);
            btnSetSave.Visible = false;
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // With the option on, minimizing hides the window and shows the tray icon, and
            // niNotify_Click brings it back.
            if (chbHideToSysTray.Checked & this.WindowState == FormWindowState.Minimized)
            {
                niNotify.Visible = true;
                this.Hide();
            }
        }

        private void niNotify_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            niNotify.Visible = false;
        }
        #endregion
    }
}
