/*
 * Converts the unqualified HorizontalAlign enum into the System.Web.UI.WebControls HorizontalAlign
 * with the same name (Left, NotSet, Right, Center).
 */
using System;
using System.Windows.Forms;

namespace P.StatReport.Data
{
    public static class Convert
    {
        public static System.Web.UI.WebControls.HorizontalAlign ConvertHorizontalAlign(HorizontalAlign AValue)
        {
            // NotSet is the starting value, so any input without a case below comes back as
            // NotSet.
            System.Web.UI.WebControls.HorizontalAlign VResult = System.Web.UI.WebControls.HorizontalAlign.NotSet;
            switch (AValue)
            {
                case HorizontalAlign.Left: VResult = System.Web.UI.WebControls.HorizontalAlign.Left; break;
                case HorizontalAlign.NotSet: VResult = System.Web.UI.WebControls.HorizontalAlign.NotSet; break;
                case HorizontalAlign.Right: VResult = System.Web.UI.WebControls.HorizontalAlign.Right; break;
                case HorizontalAlign.Center: VResult = System.Web.UI.WebControls.HorizontalAlign.Center; break;
            }
            return VResult;
        }
    }
}
