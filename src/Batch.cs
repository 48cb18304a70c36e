/*
 * Models a named cleanup batch loaded from JSON, with localized labels, path instructions and an
 * optional requirement string. Scan resolves each instruction under a base folder and gathers the
 * matching file paths in a private selection, plus the folder itself for recursive instructions,
 * and totals their byte size. Clean then deletes that selection. Scan must run before Clean and
 * GetFormatedSize, and Clean empties the selection, so a second Clean does nothing until the next
 * Scan.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace FoxCleaner
{
    /// <summary>
    /// One localized label; cultureISOCode is compared exactly with a lowercase two-letter language
    /// code, so it must be stored in lowercase.
    /// </summary>
    public class Description
    {
        public string cultureISOCode { set; get; }
        public string Label { set; get; }

        public override string ToString()
            =>  Label;
    }
    /// <summary>
    /// One search rule: a path relative to the base folder, a file pattern for Directory.GetFiles
    /// and a depth option.
    /// </summary>
    public class Instruction
    {
        public string RelativePath { set; get; }
        public string Filter { set; get; }
        public string Option { set; get; }

        public override string ToString()
        => RelativePath + " ; " + Filter + " ; " + Option;
    }
    public class Batch
    {
        public string Name { set; get; }
        public Description[] Descriptions { set; get; }
        public Instruction[] Instructions { set; get; }
        public string Requirement { set; get; }

        /// <summary>
        /// Paths found by the last Scan, with duplicates removed by Union; null until an
        /// instruction adds one, and empty after Clean.
        /// </summary>
        private string[] filesSelection;
        private long filesSelectionSize;

        /// <summary>
        /// Returns the label for the current UI language, else the "en" label, else an empty
        /// string; with duplicate codes the last one in the array wins. A "fr-CA" UI culture gives
        /// the code "fr".
        /// </summary>
        public string GetDescription() {
            string currentCulture = "en";
            bool currentCultureFound = false;
            string sDescription = "";
            string defaultCultureDescription = "";
            currentCulture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
            foreach (Description desc in Descriptions)
            {
                if (desc.cultureISOCode == currentCulture)
                {
                    sDescription = desc.Label;
                    currentCultureFound = true;
                }
                else
                {
                    if (desc.cultureISOCode == "en")
                        defaultCultureDescription = desc.Label;
                }
            }
            if (!currentCultureFound)
                sDescription = defaultCultureDescription;
            return sDescription;
        }

        public string GetFormatedSize()
        {
            return Program.FileSizeFormatter.FormatSize(filesSelectionSize);
        }

        /// <summary>
        /// Only entries that are files are counted; folder entries added for recursive instructions
        /// add nothing, and their files are counted through their own entries.
        /// </summary>
        private void CalculateSize()
        {
            filesSelectionSize = 0;
            foreach (string file in filesSelection)
            {
                if (!Directory.Exists(file) & File.Exists(file))
                {
                    filesSelectionSize += new FileInfo(file).Length;
                }
            }
        }

        public void Scan(string foxmailDir, string foxmailVersion)
        {
            filesSelection = null;
            filesSelectionSize = 0;
            foreach (Instruction instruction in Instructions)
            {
                string[] files;
                SearchOption option = SearchOption.TopDirectoryOnly;
                string sRelativePath = instruction.RelativePath;
                sRelativePath = sRelativePath.Replace("<<version>>", foxmailVersion);
                string reportPath = foxmailDir + sRelativePath;

                // Any option other than "topdirectoryonly", in any letter case, makes the search
                // recursive and also selects the folder itself, so Clean will empty it whole.
                if (instruction.Option.ToLower() != "topdirectoryonly")
                {
                    string[] reportFiles = {  reportPath  };
                    option = SearchOption.AllDirectories;
                    if (filesSelection != null)
                    {
                        filesSelection = filesSelection.Union(reportFiles).ToArray();
                    }
                    else
                    {
                        filesSelection = reportFiles;
                    }
                }

                if (Directory.Exists(reportPath))
                {
                    files = Directory.GetFiles(reportPath, instruction.Filter, option);
                    if (filesSelection != null)
                    {
                        filesSelection = filesSelection.Union(files).ToArray();
                    }
                    else
                    {
                        filesSelection = files;
                    }
                    // The size is recomputed only when a folder exists, so a batch whose paths are
                    // all missing keeps the 0 set above.
                    CalculateSize();
                }
            }
        }

        /// <summary>
        /// Walks backwards, so files added after a folder entry are removed before that folder. A
        /// folder is deleted recursively and then recreated empty, so its path still exists
        /// afterwards. Files already gone with their folder fail File.Exists and are skipped.
        /// </summary>
        public void Clean()
        {
            if (filesSelection == null)
                return;
            for (int i = filesSelection.Length - 1; i >= 0; i--)
            {
                if (Directory.Exists(filesSelection[i]))
                {
                    Directory.Delete(filesSelection[i], true);
                    Directory.CreateDirectory(filesSelection[i]);
                }
                if (File.Exists(filesSelection[i]))
                {
                    File.Delete(filesSelection[i]);
                }
            }
            filesSelection = new string[0];
        }

        public override string ToString()
        {
            string description = "";
            description += "Name: " + this.Name + "\r\n";
            description += "Description: " + this.GetDescription() + "\r\n";
            description +="Instruction: " + "\r\n";

            foreach (Instruction instruction in Instructions)
            {
                description += instruction.ToString() +"\r\n";
            }

            return description;
        }
    }
}
