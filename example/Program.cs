/*
 * Writes each command-line argument HTML-encoded by XSSHtmlEncode_20 in its default mode, one per
 * line.
 */
using System;
using InformationSecurityDefenseFramework20;

namespace Example
{
    class Program
    {
        static void Main(string[] tmpArgs)
        {
            foreach (string tmpArg in tmpArgs)
            {
                Console.WriteLine(Defense_XSS_Net20.XSSHtmlEncode_20(tmpArg));
            }
        }
    }
}
