/*
 * Windows-side Title that changes no behavior; it re-exposes the data Title's three collections
 * only to attach designer attributes.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace P.StatReport.Win {
    public class Title : P.StatReport.Data.Title {
        public Title() : base() { }
        /// <summary>
        /// Hidden from the property grid; Content visibility makes the designer serialize the
        /// collection's items rather than assign a new collection, and the getter simply returns
        /// the base collection.
        /// </summary>
        [Browsable(false),
        NotifyParentProperty(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override Data.NodeCollection TitleNodes { get { return base.TitleNodes; } }
        [Browsable(false),
        NotifyParentProperty(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override Data.NodeCollection IncludeNodes { get { return base.IncludeNodes; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Browsable(false),
        NotifyParentProperty(true)]
        public override Data.ColumnCollection Columns { get { return base.Columns; } }
    }
}
