/*
 * Asks the user whether to install the support needed for printing, and on Yes starts the setup
 * file named by Configuration.CreatorPilotSetup. If that file is absent, an error box is shown
 * instead. DefaultDesktopOnly places the dialogs on the default desktop.
 */
namespace NorreMex.Helpers
{
    using System.IO;
    using System.Windows.Forms;

    public static class PdfHelper
    {
        public static void ShowNotInstalledMessage()
        {
            if (MessageBox.Show("Pro tisk e-neschopenek je nutné nainstalovat do systému nezbytnou podporu.\r\nChcete to provést hned?\r(Instaluje se pouze jeden soubor.)", Configuration.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
            {

                // The check lets the user see a readable message instead of an exception from
                // Process.Start on a missing file.
                if (File.Exists(Configuration.CreatorPilotSetup) == false)
                {
                    MessageBox.Show(string.Format("Nelze spustit instalaci knihovny pro tvorbu PDF dokumentů,\rprotože chybí soubor {0}.\rZavolejte hot-line účto.", Configuration.CreatorPilotSetup), "Hlášení programu ...", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    return;
                }

                // Process.Start returns at once; the installer runs on its own, and this method
                // does not wait for it.
                System.Diagnostics.Process.Start(Configuration.CreatorPilotSetup);
            }
        }
    }
}
