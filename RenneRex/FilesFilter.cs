using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Copyer
{
    class FilesFilter
    {
        private List<Regex> excludeFiles;
        private List<Regex> excludeDirs;
        private List<Regex> includeFiles;
        private List<Regex> includeDirs;
        private int maxAge = -1;
        private int minAge = -1;
        private string error = "";

        public FilesFilter(string XF, string XD, string IF, string ID, int maxage, int minage)
        {
            excludeFiles = ParsePatterns(XF);
            excludeDirs = ParsePatterns(XD);
            includeFiles = ParsePatterns(IF);
            includeDirs = ParsePatterns(ID);
            maxAge = maxage;
            minAge = minage;
        }

        // comma separated names, wildcards (* and ?) or absolute paths
        private List<Regex> ParsePatterns(string patterns)
        {
            List<Regex> lst = new List<Regex>();
            foreach (string item in patterns.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string pattern = item.Trim();
                if (pattern == "")
                    continue;
                if (pattern.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                {
                    error += " Invalid pattern: " + pattern;
                    continue;
                }
                string rx = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
                lst.Add(new Regex(rx, RegexOptions.IgnoreCase));
            }
            return lst;
        }

        private static bool Matches(List<Regex> patterns, string path)
        {
            string name = Path.GetFileName(path);
            string fullPath = Path.GetFullPath(path);
            foreach (Regex rx in patterns)
            {
                if (rx.IsMatch(name) || rx.IsMatch(fullPath))
                    return true;
            }
            return false;
        }

        public bool CheckFileSkip(string file, DateTime lastWriteTime)
        {
            if (Matches(excludeFiles, file))
                return true;
            if (includeFiles.Count > 0 && !Matches(includeFiles, file))
                return true;

            // calendar days, the time of day is not counted
            int days = (DateTime.Today - lastWriteTime.Date).Days;
            if (maxAge != -1 && days > maxAge)
                return true;
            if (minAge != -1 && days < minAge)
                return true;
            return false;
        }

        public bool CheckDirSkip(string dir)
        {
            return Matches(excludeDirs, dir);
        }

        public bool DirIncludedEnabled()
        {
            return includeDirs.Count > 0;
        }

        public bool IsDirIncluded(string dir)
        {
            return Matches(includeDirs, dir);
        }

        public bool IsOk()
        {
            return error == "";
        }

        public string GetError()
        {
            return error;
        }
    }
}
