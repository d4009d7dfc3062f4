using System;

public partial class LormeMexWeb_www_modules_设置年报标志 :  LormeMex.WebBase.ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only on first load: the selected keys come from the first parameter of the call
            // object stored in session under TagParam[0].
            LormeMex.Public.RecordBrowserCallParam bp = this.Session[TagParam[0].ToString()] as LormeMex.Public.RecordBrowserCallParam;
            string Keys = bp.参数[0].选中主键值;
            string Sql = string.Empty;
            string strLogo = "'1'";
            // Element 选中年报标志 writes '1' into 年报单位; any other element writes null.
            if (this.ElementName == "选中年报标志")
            {
                strLogo = "'1'";
            }
            else
            {
                strLogo = "null";
            }
            if (Keys != string.Empty)
            {
                // Each comma-separated key adds one newline-joined update, so "a,b" sends two
                // updates in one batch.
                foreach (string key in Keys.Split(','))
                {
                    if (Sql == string.Empty)
                        Sql = "update 单位清查表 set 年报单位=" + strLogo + " where 流水号=" + P.StringFunction.SignStr(key);
                    else
                        Sql += "\nupdate 单位清查表 set 年报单位=" + strLogo + " where 流水号=" + P.StringFunction.SignStr(key);
                }
                Client.ExecuteSql(Sql);
                // With empty Keys nothing runs and the modal stays open.
                ModalCancel();
            }
        }
    }
}
