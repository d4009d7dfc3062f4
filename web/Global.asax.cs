namespace ASP
{
    /// <summary>
    /// The application class the pages' ApplicationInstance names. Global.asax inherits it; its
    /// ClassName keeps the class Mono generates from Global.asax from taking the same name.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
