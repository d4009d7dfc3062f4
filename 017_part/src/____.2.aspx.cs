/*
 * Partial page class whose only addition is a constructor that raises the request's script
 * timeout.
 */
using System.Data.SqlClient;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;

using LormeMex.WebBase;
using LormeMex.WebBase.WebControls;

public partial class modules_teldarel_js_审核任务_审核任务 : LormeMexWeb_www_modules_审核任务
{
   
    public modules_teldarel_js_审核任务_审核任务()
    {
        // ScriptTimeout is in seconds, so 30000000 allows roughly 347 days.
        this.Server.ScriptTimeout = 30000000;
    }

    
}
