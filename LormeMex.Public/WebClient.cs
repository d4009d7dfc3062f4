/*
 * Configuration and state data live in the current HTTP session, not in fields, so each property
 * access needs a live HttpContext with session state. Module page lookup falls back to shared
 * common pages when the page from the base class is missing on disk.
 */
using System;
using System.Data;
using System.Web;
using System.IO;

namespace LormeMex.Public
{
    /// <summary>动态生成Session类
    /// Project缩写Pry,ProjectPath缩写PryPat
    /// </summary>
    public class WebClient : ClientBase
    {
        /// <summary>构造一个新的模块客户端助手对象
        /// </summary>
        /// <param name="AInfo">一个已实例化的模块配置信息对象</param>
        /// <param name="AStateData">一个已实例化的模块状态集对象</param>
        public WebClient(LormeMex.Public.ConfigInfo AInfo, DataSet AStateData)
            : base(AInfo, AStateData)
        { 
        }

        /// <summary>当前客户端模块的配置信息
        /// </summary>
        public override LormeMex.Public.ConfigInfo ConfigInfo
        {
            get
            {
                // This returns null when the session holds no entry or holds a different type.
                return HttpContext.Current.Session["ConfigInfo"] as LormeMex.Public.ConfigInfo;
            }
            set
            {
                HttpContext.Current.Session["ConfigInfo"] = value;
            }
        }
        /// <summary>当前客户端模块的状态数据集
        /// </summary>
        public override DataSet StateData
        {
            get
            {
                return HttpContext.Current.Session["StateData"] as DataSet;
            }
            set
            {
                HttpContext.Current.Session["StateData"] = value;
            }
        }

        /// <summary>内容项标识符时根据匹配规则获得模块的WEB名称
        /// </summary>
        public override string GetWebModuleFileName(string AName)
        {
            string WebFileName = base.GetWebModuleFileName(AName);
            // MapPath turns the application URL into a disk path, and the module table is queried
            // only when no file exists there.
            if (!File.Exists(HttpContext.Current.Server.MapPath(WebFileName)))
            {
                // Modules of type "Bill" use the common bill page, and others use the common
                // module page. Replace collapses the double slash that a root ApplicationPath "/"
                // produces, so "//Common/..." becomes "/Common/...".
                if (GetSqlFun("Select MType from n_module where Name=" + P.StringFunction.SignStr(AName)).ToString() == "Bill")
                    WebFileName = (HttpContext.Current.Request.ApplicationPath + "/Common/frmCommonBill.aspx").Replace("//", "/");
                else
                    WebFileName = (HttpContext.Current.Request.ApplicationPath + "/Common/frmCommonModule.aspx").Replace("//", "/");
            }
            return WebFileName;
        }
    }
}
