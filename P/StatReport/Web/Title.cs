/*
 * Gives a separate Title type that derives from the data Title. It overrides TitleNodes,
 * IncludeNodes and Columns, and each one returns the base collection unchanged, so it behaves like
 * its base.
 */
using P.StatReport.Data;

namespace P.StatReport.Web
{
    public class Title:P.StatReport.Data.Title
    {
        public Title():base() { }

        public override NodeCollection TitleNodes
        {
            get
            {
                return base.TitleNodes;
            }
        }
        public override NodeCollection IncludeNodes
        {
            get
            {
                return base.IncludeNodes;
            }
        }
        public override ColumnCollection Columns
        {
            get
            {
                return base.Columns;
            }
        }
    }
}
