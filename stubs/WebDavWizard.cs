// Stand-in for the outside licence registration wizard: it registers and accepts no licence,
// it only shows one window that says so.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_6_3502_10
{
    public static class WebDavWizard
    {
        /// <summary>
        /// Shows that no licence was registered and returns once the window is closed.
        /// </summary>
        public static void RegistrationRun()
        {
            MessageBox.Show("No licence was registered.", "Registration");
        }
    }
}
