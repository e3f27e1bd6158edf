/*
 * Deletes a file only when it exists, so a missing file is not an error. An IOException from the
 * delete is passed on to the caller.
 */
namespace NorreMex.Helpers
{
    using System.IO;
    using System.Security;
    using System.Windows.Forms;

    public static class FileServicesHelper
    {
        public static void DeleteFile(string filename)
        {
            //smaž předešlý soubor
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (IOException ex)
                {
                    throw ex;
                }
            }
        }
    }
}
