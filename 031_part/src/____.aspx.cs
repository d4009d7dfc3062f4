/*
 * Restores a DataSet from an uploaded binary file, keeps it in session and shows the row count of
 * its first table. A confirming click then hands that DataSet to ImportLog. Confirming works only
 * after an upload, because the upload enables the confirm button and writes the session entry it
 * reads; GoBack clears that entry.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using LormeMex.Public;
using LormeMex.WebBase;
public partial class LormeMexWeb_www_modules_日志导入 : ModuleBase
{
    private sealed class LogDataBinder : SerializationBinder
    {
        // The types a serialized DataSet holds, in its Xml or Binary remoting format.
        private static readonly Type[] LogDataTypes = { typeof(DataSet), typeof(SerializationFormat), typeof(SchemaSerializationMode),
            typeof(PropertyCollection), typeof(Version), typeof(Guid), typeof(System.Collections.ArrayList),
            typeof(System.Collections.BitArray), typeof(System.Collections.Hashtable) };

        /// <summary>
        /// Resolves the type from the joined type and assembly name. Any name that does not
        /// resolve, or that resolves to a type outside LogDataTypes, throws and ends the whole
        /// deserialization.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type != null && Array.IndexOf(LogDataTypes, type) >= 0)
            {
                return type;
            }
            throw new SerializationException("不允许的数据类型: " + typeName);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void btnUpload_Click(object sender, EventArgs e)
    {
        // The upload is saved to a temp file so that it can be read as a stream; the file is
        // deleted after reading.
        string attachFile = System.IO.Path.GetTempFileName();
        upFile.PostedFile.SaveAs(attachFile);
        System.IO.FileStream fsEncode = new System.IO.FileStream(attachFile, System.IO.FileMode.Open);
        IFormatter formatter = new BinaryFormatter();
        formatter.Binder = new LogDataBinder();
        // If the root object is another allowed type, such as a Hashtable, the cast yields null
        // rather than throwing.
        DataSet dsEncode = formatter.Deserialize(fsEncode) as DataSet;
        Session["日志导入.Data"] = dsEncode;
        fsEncode.Close();
        System.IO.File.Delete(attachFile);
        lbl数量.Text = dsEncode.Tables[0].Rows.Count.ToString();
        btnOk.Enabled = true;
    }
    protected override void GoBack()
    {
        base.GoBack();
        Session.Remove("日志导入.Data");
    }
    protected void btnOk_Click(object sender, EventArgs e)
    {

        LormeMexPageBase.Client.ImportLog(Session["日志导入.Data"] as DataSet );
        ShowInfoMessage("日志导入要求已提交");
    }
}
