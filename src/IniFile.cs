/*
 * Reads and writes integer keys in an INI-style text file, re-reading the whole file on every call
 * with no cache, so a write is seen by the next read. Lines before any [section] header belong to
 * the section named "". Section and key names are compared case-sensitively after trimming.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DrareMex
{
    /// <summary>
    /// INI 형식 설정 파일 ([섹션] / 키=값). kernel32 의 Private Profile API 대신 파일을 직접 읽고 쓴다.
    /// </summary>
    public class IniFile
    {
        public string strPath;

        public IniFile(string strPath)
        {
            this.strPath = strPath;
        }

        /// <summary>
        /// Returns the first matching key in the section; a missing file, missing key or
        /// non-integer value all give nDefault.
        /// </summary>
        public int ReadInt(string strSection, string strKey, int nDefault)
        {
            string strSectionNow = "";
            if (!File.Exists(strPath)) return nDefault;

            foreach (string strLine in File.ReadAllLines(strPath))
            {
                string strTrim = strLine.Trim();
                if (strTrim.StartsWith("[") && strTrim.EndsWith("]"))
                {
                    strSectionNow = strTrim.Substring(1, strTrim.Length - 2);
                    continue;
                }
                int nEq = strTrim.IndexOf('=');
                // nEq > 0 skips lines without '=' and lines that start with '='.
                if (nEq > 0 && strSectionNow == strSection && strTrim.Substring(0, nEq).Trim() == strKey)
                {
                    return int.TryParse(strTrim.Substring(nEq + 1).Trim(), out int nValue) ? nValue : nDefault;
                }
            }
            return nDefault;
        }

        /// <summary>
        /// Replaces the first matching key in the section, rewritten as key=value without its
        /// original spacing. Otherwise the key is inserted after the section's last non-empty line,
        /// or under a new header at the end of the file.
        /// </summary>
        public void WriteInt(string strSection, string strKey, int nValue)
        {
            List<string> ListLine = File.Exists(strPath) ? new List<string>(File.ReadAllLines(strPath)) : new List<string>();
            string strSectionNow = "";
            int nSectionEnd = -1;

            for (int i = 0; i < ListLine.Count; i++)
            {
                string strTrim = ListLine[i].Trim();
                if (strTrim.StartsWith("[") && strTrim.EndsWith("]"))
                {
                    strSectionNow = strTrim.Substring(1, strTrim.Length - 2);
                    // For a section that appears twice, the later header resets the insert point,
                    // so new keys go into the last occurrence.
                    if (strSectionNow == strSection) nSectionEnd = i + 1;
                    continue;
                }
                int nEq = strTrim.IndexOf('=');
                if (strSectionNow == strSection)
                {
                    if (nEq > 0 && strTrim.Substring(0, nEq).Trim() == strKey)
                    {
                        ListLine[i] = strKey + "=" + nValue;
                        File.WriteAllLines(strPath, ListLine);
                        return;
                    }
                    // Tracking only non-empty lines puts a new key before blank lines: in
                    // "[SETTING]", "A=1", "", "[X]" a new key is inserted at index 2, right after
                    // A=1.
                    if (strTrim != "") nSectionEnd = i + 1;
                }
            }

            if (nSectionEnd < 0)
            {
                ListLine.Add("[" + strSection + "]");
                nSectionEnd = ListLine.Count;
            }
            ListLine.Insert(nSectionEnd, strKey + "=" + nValue);
            File.WriteAllLines(strPath, ListLine);
        }
    }
}
