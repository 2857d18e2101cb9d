/*
 * Runs the DialogueEditor window as the application's main form.
 */
using System;
using System.Windows.Forms;

namespace DialogueEditor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DialogueEditor());
        }
    }
}
