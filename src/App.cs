/*
 * What the forms share: the list of open forms to translate, and the debug log.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms = new List<Form>();

        /// <summary>
        /// Writes the message, after its source where one is given, as one line to the console.
        /// </summary>
        public static void Debug(string message, string source = null)
        {
            Console.WriteLine(source == null ? message : source + ": " + message);
        }
    }
}
