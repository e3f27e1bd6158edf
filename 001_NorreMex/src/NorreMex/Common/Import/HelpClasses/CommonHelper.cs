namespace NorreMex.Common.Import.HelpClasses
{
    using System.IO;

    public static class CommonHelper
    {
        /// <summary>
        /// True, když soubor nejde otevřít výhradně, tj. drží ho jiný program.
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            try
            {
                using (file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    return false;
                }
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
