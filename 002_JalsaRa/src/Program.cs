/*
 * Command-line entry point. It checks four arguments ($, registration number, output file, code
 * page), then fetches and saves the customer record. It returns 0 on success and 1 on an invalid
 * argument or any exception.
 */
using System;
using JalsaRa.BL;

namespace JalsaRa
{
    static class Program
    {
        /// <summary>
        /// JalsaRa.exe $ ICO outputfile codepage
        /// </summary>
        static int Main(string[] args)
        {
            try
            {
                InputValidator validator = new InputValidator();
                validator.ControlCharValidator(args[0]);
                validator.RegNumberValidator(args[1]);
                validator.OutputFileValidator(args[2]);
                validator.EncodingValidator(args[3]);

                // All four validators have run by this point. Fewer than four arguments throw
                // IndexOutOfRangeException above; it is logged and the program returns 1.
                if (!validator.IsControlCharValid || !validator.IsRegNoValid || !validator.IsOutputFileValid || !validator.IsEncodeValid)
                {
                    return 1;
                }

                Customer customer = new Customer(args[1]);
                customer.OutputFileEncoding = Int32.Parse(args[3]);
                customer.CallAresWs(args[1]);
                customer.Save(args[2]);
                return 0;
            }
            catch (Exception ex)
            {
                ErrorProvider.SaveErrorToLog(ex);
                return 1;
            }
        }
    }
}
