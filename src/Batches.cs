/*
 * Loads the batch list for a version from its JSON file, runs every batch's Scan, and runs Clean
 * on the batches whose names the form passes in. GetListViewInfo filters batches by their
 * requirement string before listing them, so a batch that fails its requirement is still scanned
 * but never appears in the list to be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Dynamic;
using System.Text.Json;


namespace FoxCleaner
{
    class Batches
    {
        List<Batch> _list;
        string  _foxmailDir,
                _version;
        List<string> _checkedItems;

        public List<string> CheckedItems { set => _checkedItems = value; }

        /// <summary>
        /// System.Text.Json matches property names case-sensitively by default, so JSON keys must
        /// spell the property names exactly, such as cultureISOCode.
        /// </summary>
        private static T GetJsonGenericType<T>(string strJSON)
        { 
            return JsonSerializer.Deserialize<T>(strJSON);
        }

        /// <summary>
        /// Lines are joined without separators, which JSON tolerates outside string literals.
        /// </summary>
        private string ReadFile(string filePath)
        {
            string line, fileContent = "";
            System.IO.StreamReader file = new System.IO.StreamReader(filePath);
            while ((line = file.ReadLine()) != null)
            {
                fileContent += line;
            }
            file.Close();
            return fileContent;
        }

        private float String2Float(string value)
        {
            return float.Parse(value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        /// <summary>
        /// Major and minor combined into one float: version 6.1 gives 6.1 and 10.0 gives 10.
        /// </summary>
        private float GetOSVersion()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            return String2Float(osInfo.Version.Major.ToString() + "." + osInfo.Version.Minor.ToString());
        }

        /// <summary>
        /// A requirement has the form "keyword:value". A batch with no requirement passes, and an
        /// unknown keyword fails. Example: "osmin:6.2" on version 10.0 passes because 10 is at
        /// least 6.2.
        /// </summary>
        private bool CheckRequirement(Batch job)
        {
            bool OK = true;
            if (job.Requirement != null)
            {

                string[] sRequirement = job.Requirement.Split(':');
                switch (sRequirement[0].ToLower())
                {
                    case "osmin":
                        {
                            float v_system = GetOSVersion(), v_min = 0;
                            try
                            {
                                v_min = String2Float(sRequirement[1]);
                            }
                            catch
                            {
                                // A missing or unparsable value makes the minimum 10.
                                v_min = 10;
                            }
                            if (v_system < v_min) OK = false;
                            break;
                        }
                    case "osmax":
                        {
                            float v_system = GetOSVersion(), v_max = 0;
                            try
                            {
                                v_max = String2Float(sRequirement[1]);
                            }
                            catch { }
                            // If the maximum could not be parsed it stays 0, so every OS version
                            // exceeds it and the batch is hidden.
                            if (v_system > v_max) OK = false;
                            break;
                        }
                    default:
                        OK = false;
                        break;
                }
            }
            return OK;
        }

        public void Scan()
        {
            foreach(Batch job in _list)
            {
                job.Scan(_foxmailDir, _version);
            }
        }

        public List<string[]> GetListViewInfo()
        {
            List<string[]> listview = new List<string[]>();
            foreach (Batch job in _list)
            {
                if (CheckRequirement(job))
                    listview.Add(new string[3] { job.Name, job.GetFormatedSize(), job.GetDescription() });
            }
            return listview;
        }

        /// <summary>
        /// CheckedItems must be set first. Every batch whose Name equals a checked name is cleaned,
        /// so batches that share a name are cleaned together.
        /// </summary>
        public void Clean()
        {
            foreach (string value in _checkedItems)
            {
                foreach (Batch job in _list)
                {
                    if (job.Name == value)
                    {
                        job.Clean();
                    }
                }
            }
        }

        /// <summary>
        /// version.JsonBatch names the batch file, so only a compatible version, whose JsonBatch is
        /// not empty, can be loaded; GetVersion supplies the full version string substituted into
        /// paths.
        /// </summary>
        public Batches(string foxmailDir, Version version)
        {
            _list = GetJsonGenericType<List<Batch>>(ReadFile(version.JsonBatch));
            _version = version.GetVersion();
            _foxmailDir = foxmailDir;
        }

    }
}
