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

        /// <summary>
        /// Mono names no charset in the Content-Type it sends unless one is set, and browsers then
        /// read the UTF-8 pages (and post their forms back) as Latin-1: a page names its own (a
        /// download sets a type of its own in its place).
        /// Mono's multipart reader takes a part's field name byte by byte, as Latin-1, so controls
        /// with Chinese names (up文件, a grid's chk启用 ...) lose their posted values and files in a
        /// form that uploads. The names get their UTF-8 reading back before a page reads them.
        /// </summary>
        protected void Application_BeginRequest(object sender, System.EventArgs e)
        {
            Response.ContentType = "text/html; charset=" + Response.ContentEncoding.WebName;
            if (Request.ContentType.StartsWith("multipart/form-data", System.StringComparison.OrdinalIgnoreCase))
            {
                Utf8Names(Request.Form);
                Utf8Names(Request.Files);
            }
        }

        private static void Utf8Names(System.Collections.Specialized.NameObjectCollectionBase ACollection)
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            System.Type type = typeof(System.Collections.Specialized.NameObjectCollectionBase);
            string[] keys = (string[])type.GetMethod("BaseGetAllKeys", flags).Invoke(ACollection, null);
            object[] values = (object[])type.GetMethod("BaseGetAllValues", flags, null, System.Type.EmptyTypes, null).Invoke(ACollection, null);
            System.Reflection.PropertyInfo readOnly = type.GetProperty("IsReadOnly", flags);
            object wasReadOnly = readOnly.GetValue(ACollection, null);
            readOnly.SetValue(ACollection, false, null);
            type.GetMethod("BaseClear", flags).Invoke(ACollection, null);
            for (int i = 0; i < keys.Length; i++)
            {
                string key = keys[i];
                if (key != null && System.Linq.Enumerable.Any(key, c => c > 0x7F) && System.Linq.Enumerable.All(key, c => c <= 0xFF))
                {
                    try
                    {
                        key = new System.Text.UTF8Encoding(false, true).GetString(System.Text.Encoding.GetEncoding(28591).GetBytes(key));
                    }
                    catch (System.ArgumentException)
                    {
                    }
                }
                type.GetMethod("BaseAdd", flags).Invoke(ACollection, new object[] { key, values[i] });
            }
            if (ACollection is System.Collections.Specialized.NameValueCollection)
                typeof(System.Collections.Specialized.NameValueCollection).GetMethod("InvalidateCachedArrays", flags).Invoke(ACollection, null);
            readOnly.SetValue(ACollection, wasReadOnly, null);
        }
    }
}
