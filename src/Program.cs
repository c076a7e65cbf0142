/*
 * Starts the Windows Forms app, asks for agreement to the terms through the splash dialog if the
 * stored flag is not already set, and opens the main form only after agreement.
 */
namespace GArphics
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool AgreedToTerms = global::GArphics.Properties.Settings.Default.AgreedToTerms;
            if (!AgreedToTerms)
            {
                // Only an OK result from the splash counts as agreement; any other result leaves
                // the flag false and the program ends.
                AgreedToTerms = new SplashScreen().ShowDialog() == DialogResult.OK;
            }

            if (AgreedToTerms)
            {
                Application.Run(new MainForm());
            }
        }
    }
}
