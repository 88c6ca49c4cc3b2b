// Stand-in of ICSharpCode.Core's MessageService: message boxes of the host program.
using System.Windows.Forms;

namespace ICSharpCode.Core
{
    public static class MessageService
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool AskQuestion(string question)
        {
            return MessageBox.Show(question, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
