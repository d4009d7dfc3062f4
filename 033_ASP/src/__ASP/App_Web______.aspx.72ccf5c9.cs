/*
 * Holds one static method that returns a new instance of the query page class; its private
 * constructor keeps the holder itself from being instantiated.
 */
#pragma warning disable 1591

namespace @__ASP {
    
    
    /// <summary>
    /// FastObjectFactory 帮助程序。
    /// </summary>
    internal class FastObjectFactory_app_web_查询分析器_aspx_14722543 {
        
        private FastObjectFactory_app_web_查询分析器_aspx_14722543() {
        }
        
        /// <summary>
        /// FastObjectFactory 的创建方法。
        /// </summary>
        private static object Create_ASP_modules_teldarel_js_查询分析器_查询分析器_aspx() {
            return new global::ASP.modules_teldarel_js_查询分析器_查询分析器_aspx();
        }
    }
}

#pragma warning restore 1591
