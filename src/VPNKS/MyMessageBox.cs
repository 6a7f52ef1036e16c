/*
 * A small modal dialog with a caption, title, message and one or two buttons whose labels the
 * caller picks. The static Show builds it, shows it modally and disposes it in one call; the
 * four-argument form hides the second button, so only yesText shows.
 */
using System.Windows.Forms;

namespace VPNKS
{
    public partial class MyMessageBox : Form
    {
        public MyMessageBox(string caption, string title, string message, string yesText, string noText, bool showNo)
        {
            InitializeComponent();
            Text = caption;
            labelTitle.Text = title;
            labelMessage.Text = message;
            buttonYes.Text = yesText;
            buttonNo.Text = noText;
            buttonNo.Visible = showNo;
        }

        public static DialogResult Show(string caption, string title, string message, string yesText)
        {
            return Show(caption, title, message, yesText, "", false);
        }

        public static DialogResult Show(string caption, string title, string message, string yesText, string noText, bool showNo)
        {
            using (MyMessageBox box = new MyMessageBox(caption, title, message, yesText, noText, showNo))
            {
                return box.ShowDialog();
            }
        }
    }
}
