/*
 * Reports the running program's version as four dot-separated numbers, such as 1.0.0.0.
 */
namespace NorreMex.Helpers
{
    using System.Reflection;

    public static class AssemblyHelper
    {
        /// <summary>
        /// Verze spuštěné aplikace (atribut AssemblyVersion).
        /// </summary>
        public static string GetEntryAssemblyVersion()
        {
            // Uses this library's own assembly when there is no managed entry assembly.
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString();
        }
    }
}
