/*
 * Holds client state as a DataSet whose GlobalValue table stores Name and Value rows, and offers
 * get, set, list and clone operations on them. Lookups run DataTable.Select on Name, with the name
 * passed through SignStr, and setting null removes the entry. GetEmptyState builds the expected
 * table shape, and Clone copies the state by writing it to XML and reading it back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using LormeMex.Public;
using System.IO;
using System.Xml;

namespace LormeMex.Public
{
    /// <summary>
    /// 客户端状态
    /// </summary>
    public class ClientState : ICloneable
    {
        /// <summary>
        /// 全局变量
        /// </summary>
        private DataSet FGlobalValue;

        public ClientState(DataSet AGlobalValue)
        {
            this.FGlobalValue = AGlobalValue;
        }

        /// <summary>
        /// 客户端状态
        /// </summary>
        public DataSet StateData
        {
            get
            {
                return this.FGlobalValue;
            }
        }

        public object GetGlobalValue(string AName)
        {
            // Returns the Value of the first row whose Name matches, or null when no row matches;
            // on a hit, Select runs twice.
            if (this.FGlobalValue.Tables["GlobalValue"].Select("Name=" + AName.SignStr()).Length > 0)
                return this.FGlobalValue.Tables["GlobalValue"].Select("Name=" + AName.SignStr())[0]["Value"];
            else
                return null;
        }

        public void SetGlobalValue(string AName, object AValue)
        {
            //赋空值则认为清除变量
            if (AValue == null)
            {
                // Only the first matching row is removed, and a name that is not present is
                // ignored.
                if (this.FGlobalValue.Tables["GlobalValue"].Select("Name=" + AName.SignStr()).Length > 0)
                    this.FGlobalValue.Tables["GlobalValue"].Rows.Remove(this.FGlobalValue.Tables["GlobalValue"].Select("Name=" + AName.SignStr())[0]);
                return;
            }

            // An existing name is updated in place; otherwise a new row is appended, so names stay
            // unique as long as this method is the only one adding rows.
            if (this.FGlobalValue.Tables["GlobalValue"].Select("Name=" + AName.SignStr()).Length > 0)
                this.FGlobalValue.Tables["GlobalValue"].Select("Name=" + AName.SignStr())[0]["Value"] = AValue;
            else
            {
                DataRow dr = this.FGlobalValue.Tables["GlobalValue"].NewRow();
                dr["Name"] = AName;
                dr["Value"] = AValue;
                this.FGlobalValue.Tables["GlobalValue"].Rows.Add(dr);
            }
        }

        public string[] GetGlobalNames()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (DataRow dr in this.FGlobalValue.Tables["GlobalValue"].Rows)
            {
                list.Add(dr["Name"].ToString());
            }

            return (string[])list.ToArray(typeof(string));
        }

        public static ClientState GetEmptyState() {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("GlobalValue");
            dt.Columns.Add("Name", typeof(string));
            // The table and column names must match the ones the lookups use: GlobalValue, Name
            // and Value.
            dt.Columns.Add("Value", typeof(string));
            ds.Tables.Add(dt);
            return new ClientState(ds);
        }

        public object Clone()
        {
            MemoryStream ms = new MemoryStream();
            // Writing the schema keeps the column types in the copy.
            this.StateData.WriteXml(new XmlTextWriter(ms, System.Text.Encoding.UTF8), XmlWriteMode.WriteSchema);
            // The stream must be rewound, otherwise ReadXml starts at the end of what was just
            // written.
            ms.Position = 0;
            DataSet ds = new DataSet();
            ds.ReadXml(new XmlTextReader(ms));

            return new ClientState(ds);
        }
    }
}
