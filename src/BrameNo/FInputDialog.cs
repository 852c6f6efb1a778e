/*
 * Modal one-line text prompt: the constructor lays out a label, the text box and two buttons on a
 * fixed-size dialog. After ShowDialog returns Yes, the caller reads MyInputText, or MyInput to
 * learn whether anything beyond white space was typed.
 */
using System.Windows.Forms;

namespace BrameNo
{
    /// <summary>
    /// Asks for one line of text. OK closes with DialogResult.Yes, cancel with Cancel.
    /// </summary>
    public class FInputDialog : Form
    {
        private readonly TextBox tbxInput = new TextBox { Left = 12, Top = 40, Width = 360, Name = "tbxInput" };

        public FInputDialog(string title, string prompt)
        {
            Text = title;
            ClientSize = new System.Drawing.Size(384, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // Enter presses OK and Esc presses Cancel through AcceptButton and CancelButton, so
            // callers must test for DialogResult.Yes, not OK.
            Button btnOK = new Button { Text = "OK", Left = 216, Top = 72, Width = 75, DialogResult = DialogResult.Yes };
            Button btnCancel = new Button { Text = Program.TranslateText("CANCEL", "Atšaukti"), Left = 297, Top = 72, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = prompt, Left = 12, Top = 12, Width = 360 });
            Controls.Add(tbxInput);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Setting it before ShowDialog prefills the box.
        /// </summary>
        public string MyInputText
        {
            get { return tbxInput.Text; }
            set { tbxInput.Text = value; }
        }

        /// <summary>
        /// Whether a non-empty value was given.
        /// </summary>
        public bool MyInput => tbxInput.Text.Trim() != "";
    }
}
