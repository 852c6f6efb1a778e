/*
 * Hosts one task control, chosen from the command line, inside a single panel, and reports through
 * OK whether that task was set up. Load runs ExamineArgs, which reads the task number from args[0]
 * and the password from args[1]. Shown then runs Execute, which switches on that number, checks
 * the argument count, converts a few arguments and builds the matching UC control. AddControl
 * swaps that control into pnlMain and sizes the form to it. All branches share the fields ok and
 * prn: any SystemException while building a control clears ok and keeps its message.
 */
using System;
using System.Windows.Forms;
using BrameNo.UC;
namespace BrameNo
{
    public partial class FMain : Form
    {
        /// <summary>
        /// Full command line: index 0 is the task number, 1 is the password, and the rest feed the
        /// chosen control, so every branch reads it by position.
        /// </summary>
        private string[] args;
        private string psw = "";
        /// <summary>
        /// Starts true and is cleared only by a failed parse, a caught exception, the control's own
        /// OK or an unknown task. An argument count that matches no branch leaves it true with an
        /// empty panel.
        /// </summary>
        private bool ok = true;
        /// <summary>
        /// Receives the message of the last SystemException caught in Execute.
        /// </summary>
        private string prn = "";
        /// <summary>
        /// Task number parsed from args[0]; it stays 0 when parsing fails, which sends Execute to
        /// its default branch.
        /// </summary>
        private int tipas;
        /// <summary>
        /// Control currently hosted in pnlMain, set by AddControl.
        /// </summary>
        private Control control;

        /// <summary>
        /// Only stores the arguments; they are read later in Load and Shown, after the designer
        /// layout exists.
        /// </summary>
        public FMain(string[] args)
        {
            this.args = args;
            this.InitializeComponent();
        }

        /// <summary>
        /// Needs at least two arguments, and Main only creates the form with three or more. On a
        /// non-numeric task number it returns before reading the password, so psw stays empty.
        /// </summary>
        private void ExamineArgs()
        {
            if (!Int32.TryParse(args[0], out tipas))
            {
                ok = false;
                return;
            }
            psw = args[1];
        }

        /// <summary>
        /// Read by Main after Application.Run returns, to choose the process exit code.
        /// </summary>
        public bool OK
        {
            get
            {
                return ok;
            }
        }

        /// <summary>
        /// The form is first resized to the control's design size. Because pnlMain is anchored on
        /// all sides it grows with the form, and the control then gets the panel's new size and the
        /// same anchoring, so it keeps filling the panel on later resizes.
        /// </summary>
        private void AddControl(Control ctl)
        {
            Size = ctl.Size;
            // Controls already in the panel are disposed and the collection is cleared before the
            // new one is added, so only one task control is hosted at a time.
            foreach (Control c in pnlMain.Controls)
            {
                c.Dispose();
            }

            control = ctl;
            control.Anchor =
                ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            control.Size = pnlMain.Size;
            pnlMain.Controls.Clear();
            pnlMain.Controls.Add(control);
        }
        /// <summary>
        /// Runs from Shown, so the form is already visible while a control is built. Each case
        /// accepts only specific argument counts; any other count falls through to break and
        /// nothing is hosted.
        /// </summary>
        private void Execute()
        {
            switch (tipas)
            {
                // Task 2 accepts 14, 9 or 3 arguments. The 14 form adds a port, two more strings,
                // an SSL flag and a final string to the 9 form, and the 3 form opens the control
                // with all fields empty.
                case 2:
                    // Paduodamas 14 parametrų
                    if (args.Length == 14)
                    {
                        try
                        {
                            int? int_Port = null;
                            try
                            {
                                // Any format or overflow failure, including an empty string, is
                                // caught. For example, "587" gives 587, while "abc" or
                                // "99999999999" end up as the default 25 below.
                                int_Port = Convert.ToInt32(args[9]);
                            }
                            catch
                            {
                                int_Port = null;
                            }

                            // jei oversize numeris...
                            if (int_Port == null)
                            {
                                int_Port = 25;
                            }

                            bool? bool_Ssl = null;
                            try
                            {
                                // Convert.ToBoolean accepts "True" or "False" in any letter case;
                                // other text such as "1" throws and falls back to false.
                                bool_Ssl = Convert.ToBoolean(args[12]);
                            }
                            catch
                            {
                                bool_Ssl = null;
                            }
                            if (bool_Ssl == null)
                            {
                                bool_Ssl = false;
                            }

                            // The title comes from the translation file under alias FENDEZO, with
                            // the Lithuanian text as fallback.
                            this.Text = Program.TranslateText("FENDEZO", "Fendezo el. pašto siuntimas");

                            // Papildoma inicializacija
                            UCSendMail workControl = new UCSendMail(
                                psw,
                                args[2],
                                args[3],
                                args[4],
                                args[5],
                                args[6],
                                args[7],
                                args[8],
                                (int)int_Port,
                                args[10],
                                args[11],
                                (bool)bool_Ssl,
                                args[13],
                                this);
                            // The control's OK decides the form's result, so a control that fails
                            // its own setup makes Main return 22.
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            // Only failures derived from SystemException are caught here; other
                            // exception types reach the global handlers set up in Main.
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    else if (args.Length == 9)
                    {
                        try
                        {
                            // Nine arguments pass args[2] to args[8] straight through, leaving
                            // port and SSL to the shorter UCSendMail constructor.
                            this.Text = Program.TranslateText("FENDEZO", "Fendezo el. pašto siuntimas");


                            // Papildoma inicializacija
                            UCSendMail workControl = new UCSendMail(
                                psw,
                                args[2],
                                args[3],
                                args[4],
                                args[5],
                                args[6],
                                args[7],
                                args[8],
                                this);
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    else if (args.Length == 3)
                    {
                        try
                        {
                            // With three arguments only the password is used: every text field is
                            // empty, the port is 25 and SSL is true, unlike the false fallback
                            // used when parsing fails in the 14-argument form. Main builds this
                            // case when started with no arguments.
                            this.Text = Program.TranslateText("FENDEZO", "Fendezo el. pašto siuntimas");


                            // Papildoma inicializacija
                            UCSendMail workControl = new UCSendMail(psw, "", "", "", "", "", "", "", 25, "", "", true, "", this);
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    break;
                case 3:
                    if (args.Length == 5)
                    {
                        try
                        {
                            this.Text = Program.TranslateText("FENDEZO", "Fendezo el. laiško siuntimas");
                            // Convert.ToInt64 throws FormatException or OverflowException on a bad
                            // args[4], and the catch below turns that into ok = false.
                            UCSendMailSendSarItem workControl = new UCSendMailSendSarItem(psw, args[2], args[3], Convert.ToInt64(args[4]), this);
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    break;
                case 4:
                    if (args.Length == 4)
                    {
                        try
                        {
                            this.Text = Program.TranslateText("PRAGMAURL", "Fendezo - URL atidarymas su Microsoft Edge");
                            // Unlike the other controls, this one takes the form as its first
                            // argument.
                            UCStartMicrosoftEdgeUrl workControl = new UCStartMicrosoftEdgeUrl(this, psw, args[2], args[3]);
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    break;
                case 5:
                    if (args.Length == 5)
                    {
                        try
                        {
                            this.Text = Program.TranslateText("PRAGMAA", "Automatiškas Fendezo el. laiško siuntimas");
                            // This automatic variant receives no reference to the form.
                            UCSendMailSendSarItemAuto workControl = new UCSendMailSendSarItemAuto(psw, args[2], args[3], Convert.ToInt64(args[4]));
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    break;
                case 6:
                    // Automatinis sendmail paduodamas 14 parametrų

                    if (args.Length == 14)
                    {
                        try
                        {
                            int? int_Port = null;
                            // Case 6 checks for an empty port or SSL string before converting, but
                            // the outcome matches case 2: empty or invalid values end up as 25 and
                            // false.
                            if (args[9] != "")
                            {
                                try
                                {
                                    int_Port = Convert.ToInt32(args[9]);
                                }
                                catch
                                {
                                    int_Port = null;
                                }
                            }

                            // jei oversize numeris...
                            if (int_Port == null)
                            {
                                int_Port = 25;
                            }

                            bool? bool_Ssl = null;
                            if (args[12] != "")
                            {
                                try
                                {
                                    bool_Ssl = Convert.ToBoolean(args[12]);
                                }
                                catch
                                {
                                    bool_Ssl = null;
                                }
                            }

                            if (bool_Ssl == null)
                            {
                                bool_Ssl = false;
                            }

                            this.Text = Program.TranslateText("FENDEZO", "Fendezo el. pašto siuntimas");

                            // Papildoma inicializacija
                            UCSendMailAuto workControl =
                                new UCSendMailAuto(
                                psw,
                                args[2],
                                args[3],
                                args[4],
                                args[5],
                                args[6],
                                args[7],
                                args[8],
                                (int)int_Port,
                                args[10],
                                args[11],
                                (bool)bool_Ssl,
                                args[13]);
                            AddControl(workControl);
                            ok = workControl.OK;
                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    break;
                case 7:
                    if (args.Length == 5)
                    {
                        try
                        {
                            String file = "";
                            long ilg = 0;
                            file = args[3];

                            try
                            {
                                // Unlike tasks 3 and 5, a bad number here does not fail the task;
                                // it becomes -1 and is handed to UCExcelImport.
                                ilg = Int64.Parse(args[4]);
                            }
                            catch (SystemException)
                            {
                                ilg = -1;
                            }

                            this.Text = Program.TranslateText("FENDEZO_EXCELIMPORT", "Importas iš MS Excel");
                            UCExcelImport workControl = new UCExcelImport(psw, file, ilg, this);
                            AddControl(workControl);
                            ok = workControl.OK;

                        }
                        catch (SystemException se)
                        {
                            prn = se.Message;
                            ok = false;
                        }
                    }
                    break;
                case 8:
                    // The form is hidden and the chosen file paths are only shown one by one in
                    // message boxes. The process then ends with exit code 0 through
                    // Environment.Exit, so Main never reaches its own return for this task.
                    Visible = false;
                    using (OpenFileDialog dialog = new OpenFileDialog() { Multiselect = true })
                    {

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            var files = dialog.FileNames;
                            if (files != null)
                            {
                                foreach (var file in files)
                                {
                                    System.Windows.Forms.MessageBox.Show(file);
                                }
                            }
                        }
                    }
                    Environment.Exit(0);

                    break;
                default:
                    ok = false;
                    // Reached for any task number outside 2 to 8, including 0 after a failed parse
                    // in ExamineArgs. The process ends here with code 87 instead of returning
                    // through Main.
                    Environment.Exit(87);
                    break;
            }
        }

        /// <summary>
        /// Load fires before Shown, so the task number and password are ready before Execute reads
        /// them.
        /// </summary>
        private void FMain_Load(object sender, EventArgs e)
        {
            ExamineArgs();
        }

        private void FMain_Shown(object sender, EventArgs e)
        {
            Execute();
        }
    }
}
