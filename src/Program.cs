/*
 * Starts the main window and formats byte counts with localized unit suffixes.
 */
using System;
using System.Windows.Forms;

namespace FoxCleaner
{
static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        public static class FileSizeFormatter
        {
            static readonly string[] suffixes =
            {
            Properties.Resources.bytes,
            Properties.Resources.kb,
            Properties.Resources.mb,
            Properties.Resources.gb,
            Properties.Resources.tb,
            Properties.Resources.pb
        };

            /// <summary>
            /// Divides by 1024 while the rounded quotient is at least 1, so 1536 gives 1.5 with the
            /// second suffix. Math.Round on decimal rounds halves to even, so 512 bytes stays
            /// "512.0" with the byte suffix, while 513 becomes 0.5 of the next unit.
            /// </summary>
            public static string FormatSize(long bytes)
            {
                int counter = 0;
                decimal number = bytes;
                while (Math.Round(number / 1024) >= 1)
                {
                    number = number / 1024;
                    counter++;
                }
                return string.Format("{0:n1} {1}", number, suffixes[counter]);
            }
        }
    }

}
