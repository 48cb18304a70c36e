/*
 * Reads a file's version resource and keeps the full string plus a major.minor float, which
 * decides compatibility and which batch file applies.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace FoxCleaner
{
    class Version
    {
        float _fmVersion;
        string _fmFullVersion;

        public float Number
        {
            get => _fmVersion;
        }

        public string JsonBatch
        {
            get 
            {
                string jsonFile = "";
                if (_fmVersion > 7)
                    jsonFile = "fm7xbatches.json";
                return jsonFile;
            }
        }

        /// <summary>
        /// Strictly greater than 7, so 7.0 is rejected while 7.2 is accepted; JsonBatch uses the
        /// same threshold.
        /// </summary>
        public bool IsCompatibleVersion()
        {
            bool OK = false;
            if(_fmVersion > 7)
                OK = true;
            return OK;
        } 

        private void Extract(string file)
        {
            string sV = "0";
            string version = FileVersionInfo.GetVersionInfo(file).FileVersion ?? "";
            version = version.Replace(" ", string.Empty).Replace(",", ".");
            _fmFullVersion = version;
            var reV = new Regex(@"^\d+[.]\d*");
            var matches = reV.Matches(version);
            if (matches.Count > 0)
                sV = matches[0].Value;
            _fmVersion = System.Single.Parse( sV, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }

        public string GetVersion()
        {
            return _fmFullVersion;
        }

        public override string ToString()
        {
            // Whole numbers get ".0" appended, so 8 prints as "8.0".
            string sVersion = _fmVersion.ToString();
            if (_fmVersion == Math.Floor(_fmVersion))
                sVersion += ".0";
            return sVersion;
        }

        public Version(string file)
        {
            Extract(file);
        }
    }
}
