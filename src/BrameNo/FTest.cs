/*
 * Diagnostic form whose constructor shows a message box with the argument count and each argument
 * in quotes, writing NULL for a null array and null for a null entry.
 */
using System.Windows.Forms;
namespace BrameNo
{
    public partial class FTest : Form
    {

        public FTest(string[] args)
        {
            InitializeComponent();
            string tekstas = "";
            if (args == null)
            {
                tekstas = "NULL";
            }
            else
            {
                tekstas = args.Length.ToString() + "\n\n";
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] != null)
                    {
                        tekstas = tekstas + "'" + args[i].ToString() + "'\n";
                    }
                    else
                    {
                        tekstas += "null\n";
                    }
                }
            }
            MessageBox.Show(tekstas, "Test info");
        }
    }
}
