/*
 * Runs JalsaRa.exe under Mono as a separate process and checks its exit code and its output file,
 * read back in the expected code page. InputValidator and Customer.Save are also called directly.
 * Each test uses its own file in the test output folder. Run deletes that file first, so a file
 * left from an earlier run cannot make a test pass.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using JalsaRa.BL;
using Xunit;
using Zenrolia.Tests;

namespace JalsaRa.Tests
{
    public class JalsaRaTests : IClassFixture<ServicesStandIn>
    {
        private const string Name = "Účetní kancelář Řehořová s.r.o.";

        /// <summary>Runs JalsaRa.exe the way the calling program does: mono JalsaRa.exe $ ICO file codepage.</summary>
        private static int Run(string regNo, string file, string codePage)
        {
            File.Delete(file);
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" $ {1} \"{2}\" {3}",
                typeof(Customer).Assembly.Location, regNo, file, codePage)) { UseShellExecute = false };
            // MONO_IOMAP=all lets Mono resolve paths that differ in case or use backslashes, as
            // Windows would.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static string OutFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".txt");
        }

        // Street with "house/orientation" number; no street name (the part of the municipality
        // instead) and no orientation number; no DIC and not a VAT payer (sixth flag character).
        [Theory]
        [InlineData("26590344", Name + "|Žitná 123/4|Praha|12000|26590344|CZ26590344|112|A")]
        [InlineData("04718232", "Truhlářství Šťastný|Molitorov 57|Kouřim|28161|04718232|CZ7203151234|101|A")]
        [InlineData("22739157", "Spolek přátel Žďáru, z. s.|Náměstí Republiky 1|Žďár nad Sázavou|59101|22739157||706|N")]
        public void WritesTheEightLinesOfTheAresExtract(string regNo, string lines)
        {
            string file = OutFile("lookup-" + regNo);

            Assert.Equal(0, Run(regNo, file, "1250"));
            // The expected text is split on '|' into the eight lines the file must hold, in order.
            Assert.Equal(lines.Split('|'), File.ReadAllLines(file, Encoding.GetEncoding(1250)));
        }

        /// <summary>
        /// Any code page other than 852 is written as 1250, so 437 gives 1250. The first line has
        /// diacritics, so it only matches when decoded with the page actually written.
        /// </summary>
        [Theory]
        [InlineData("852", 852)]
        [InlineData("437", 1250)]
        public void OutputCodePageIs852Or1250(string codePage, int expected)
        {
            string file = OutFile("cp-" + codePage);

            Assert.Equal(0, Run("26590344", file, codePage));
            Assert.Equal(Name, File.ReadAllLines(file, Encoding.GetEncoding(expected))[0]);
        }

        [Fact]
        public void BadArgumentEndsWithExitCode1()
        {
            string file = OutFile("bad");

            // A nine-digit number fails RegNumberValidator, so the process ends with 1 before
            // writing. The file's absence shows this, because Run deleted it first.
            Assert.Equal(1, Run("123456789", file, "1250"));
            Assert.False(File.Exists(file));
        }

        /// <summary>
        /// Each failing row breaks one argument: two control characters, nine digits, an empty
        /// number, a 256-character file name, or a non-numeric code page. The first row, with eight
        /// digits and a 255-character name, is valid.
        /// </summary>
        [Theory]
        [InlineData("$", "12345678", 255, "852", true)]
        [InlineData("$$", "12345678", 255, "852", false)]
        [InlineData("$", "123456789", 255, "852", false)]
        [InlineData("$", "", 255, "852", false)]
        [InlineData("$", "1", 256, "852", false)]
        [InlineData("$", "1", 1, "85a", false)]
        public void InputValidatorChecksEachArgument(string control, string regNo, int fileNameLength, string codePage, bool valid)
        {
            var validator = new InputValidator();
            validator.ControlCharValidator(control);
            validator.RegNumberValidator(regNo);
            validator.OutputFileValidator(new string('o', fileNameLength));
            validator.EncodingValidator(codePage);

            Assert.Equal(valid, validator.IsControlCharValid && validator.IsRegNoValid
                                && validator.IsOutputFileValid && validator.IsEncodeValid);
        }

        [Fact]
        public void SaveWithoutCompanyNameRemovesTheOutputFile()
        {
            string file = OutFile("noname");
            File.WriteAllText(file, "earlier result");

            // A Customer made without arguments has no company name. Save then deletes the file
            // instead of leaving the earlier result.
            new Customer().Save(file);

            Assert.False(File.Exists(file));
        }
    }
}
