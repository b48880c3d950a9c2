/*
 * Reads localized report strings from tn_locale.XML in the application base folder. The table
 * named after a module yields one key/value pair per row, keyed by the "id" column, with the value
 * taken from the column named after the current locale. The pairs fill either a new
 * PropertyCollection or the shared base-locale collection on ReportHelper, and GetItem falls back
 * to a default when a key is absent.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;

namespace Torvoza.Plugin.Agent.Report
{
    public class Util
    {
        private static Property[] GetLocaleString(string moduleId)
        {
            string localeId = Regent.Report.Define.ReportHelper.Locale;
            // BaseDirectory may lack the trailing separator (a test runner's domain), so the path is
            // combined rather than concatenated.
            string localeFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tn_locale.XML");
            // The result is an empty array when the file or the module table is missing, so
            // callers can always iterate it.
            Property[] locStr = new Property[0];

            if (File.Exists(localeFile))
            {
                DataSet ds = new DataSet();
                XmlTextReader xmlr = new XmlTextReader(localeFile);
                // A null XmlResolver stops the reader from resolving external resources referenced
                // by the file.
                xmlr.XmlResolver = null;
                try
                {
                    ds.ReadXml(xmlr);
                    DataTable dt = null;

                    if (ds.Tables.Contains(moduleId))
                    {
                        dt = ds.Tables[moduleId];

                        // A table with zero rows leaves the empty array in place; a table with 3
                        // rows gets an array of 3 slots, filled by the loop below.
                        if (dt.Rows.Count >= 1)
                        {
                            locStr = new Property[dt.Rows.Count];
                        }

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            locStr[i] = new Property();
                            locStr[i].key = dt.Rows[i]["id"];
                            locStr[i].value = dt.Rows[i][localeId];
                        }
                    }
                }
                finally
                {
                    // Closed in every case, also when ReadXml or the locale indexer throws.
                    if (xmlr != null)
                    {
                        xmlr.Close();
                    }
                }
            }

            return locStr;
        }

        public static PropertyCollection GetLocaleStrings(string module)
        {
            PropertyCollection pc = new PropertyCollection();
            Property[] locStr = GetLocaleString(module);
            foreach (Property p in locStr)
            {
                // When a key appears twice, the later row's value wins.
                pc[p.key] = p.value;
            }

            return pc;
        }

        public static void ResetBaseLocale()
        {
            // Clearing rather than replacing keeps the same collection instance, so code already
            // holding it sees the reloaded strings.
            if (Regent.Report.Define.ReportHelper.PropertyForBaseLocale == null)
                Regent.Report.Define.ReportHelper.PropertyForBaseLocale = new PropertyCollection();
            else
                Regent.Report.Define.ReportHelper.PropertyForBaseLocale.Clear();
            Property[] locales = GetLocaleString("Rpt_Generic");
            foreach (Property prop in locales)
            {
                Regent.Report.Define.ReportHelper.PropertyForBaseLocale[prop.key] = prop.value;
            }
        }

        public static string GetItem(PropertyCollection pc, object key, string str)
        {
            if (pc.Contains(key))
            {
                return pc[key].ToString();
            }

            return str;
        }

        public static void ResetLocaleGeneric()
        {
        }

        public static void SaveExportItem(string module, DataTable dtSelected)
        {
            if (dtSelected == null)
            {
                return;
            }
            System.Data.DataSet filter = new DataSet();
            // Copy leaves the caller's table untouched.
            System.Data.DataTable styleData = dtSelected.Copy();
            // Columns after the first are removed one at a time from index 1, so a 4-column copy
            // loses three columns and keeps only column 0.
            while (2 <= styleData.Columns.Count)
            {
                styleData.Columns.RemoveAt(1);
            }
            filter.Tables.Add(styleData);

            ReportBusiness.SaveExportItem(module, filter);
        }
    }
}
