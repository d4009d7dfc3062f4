/*
 * Exports the first table of Data as comma-separated text in the system default encoding and
 * returns the bytes. An optional header line holds the column names, and each data row becomes one
 * line joined by CommaText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using LormeMex.Public;

namespace LormeMex.Public.AsyncTask
{
    public class AsyncExportCSVTask : AsyncExportTask
    {
        public bool HasHeader = true;

        public AsyncExportCSVTask()
            : base()
        {
        }

        protected override byte[] AsyncExecute()
        {
            byte[] buffer = null;

            List<string> list = new List<string>();
            MemoryStream ms = new MemoryStream();
            StreamWriter writer = new StreamWriter(ms, System.Text.Encoding.Default);

            DataColumn dc;
            if (HasHeader)
            {
                foreach (DataColumn dc_loopVariable in Data.Tables[0].Columns)
                {
                    dc = dc_loopVariable;
                    list.Add(dc.ColumnName);
                }
                writer.WriteLine(list.CommaText());
            }

            foreach (DataRow dr in Data.Tables[0].Rows)
            {
                list.Clear();
                foreach (DataColumn dc_loopVariable in Data.Tables[0].Columns)
                {
                    dc = dc_loopVariable;
                    // Commas, double quotes and single quotes are swapped for their full-width
                    // forms, so no value carries those ASCII characters into the joined line.
                    list.Add(dr[dc].ToString().Replace(",", "，").Replace("\"", "＂").Replace("'", "＇"));
                }
                writer.WriteLine(list.CommaText());
            }
            // Flush must run before ToArray, or text still buffered in the writer would be missing
            // from the result.
            writer.Flush();
            buffer = ms.ToArray();


            return buffer;
        }
    }
}
