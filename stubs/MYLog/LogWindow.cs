// Stand-in for the outside MYLog library's log window: a small window that lists the messages
// a Logger hands to it.
using System.Windows.Forms;

namespace MYLog
{
    public class LogWindow : Form
    {
        private readonly ListBox lbxMessages = new ListBox();

        public LogWindow()
        {
            Text = "Log";
            lbxMessages.Dock = DockStyle.Fill;
            lbxMessages.HorizontalScrollbar = true;
            Controls.Add(lbxMessages);
        }

        public ListBox.ObjectCollection Messages
        {
            get { return lbxMessages.Items; }
        }

        public void AddMessage(string message)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { AddMessage(message); }));
                return;
            }
            lbxMessages.Items.Add(message);
        }
    }
}
