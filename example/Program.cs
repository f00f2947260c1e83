using System;
using System.Windows.Forms;

namespace PellaNor
{
    // A host form's part: one LabelCtrl filling the form, its text from the first argument.
    static class Program
    {
        [STAThread]
        static void Main(String[] args)
        {
            Form tForm = new Form();
            LabelCtrl tLabel = new LabelCtrl();
            tLabel.Dock = DockStyle.Fill;
            if (args.Length > 0)
            {
                tLabel.LabelText = args[0];
            }
            tForm.Controls.Add(tLabel);
            Application.Run(tForm);
        }
    }
}
