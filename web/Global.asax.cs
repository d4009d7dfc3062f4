namespace ASP
{
    /// <summary>
    /// The application class the pages' ApplicationInstance names. Global.asax inherits it; its
    /// ClassName keeps the class Mono generates from Global.asax from taking the same name.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
        /// <summary>
        /// ClientBase.Current is the client of the session whose request runs, also for the pages
        /// that read it without calling CreateClient themselves.
        /// </summary>
        protected void Application_PostAcquireRequestState(object sender, System.EventArgs e)
        {
            if (Context.Session != null)
                LormeMex.WebBase.GlobalFunction.CreateClient();
        }
    }
}
