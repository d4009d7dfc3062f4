/*
 * A derived class fixes the control type through the constructor. EditValue then fills a
 * borderless list box with the matching IDs from the design container and shows it as a drop-down.
 * It returns the ID picked, or the old value when nothing is picked.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace P.Web.UI {
    /// <summary>
    /// Drop-down editor for a property that names another control of the page: lists the IDs of
    /// the page's controls whose type is the given one or derives from it.
    /// </summary>
    public abstract class ControlsEditor : UITypeEditor {
        private Type FShowType;

        protected ControlsEditor(Type show) {
            FShowType = show;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without the editor service or a design container there is nothing to list, so the
            // value comes back unchanged.
            if (service == null || context == null || context.Container == null)
                return value;
            System.Windows.Forms.ListBox list = new System.Windows.Forms.ListBox();
            list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            foreach (IComponent component in context.Container.Components) {
                System.Web.UI.Control control = component as System.Web.UI.Control;
                if (control != null && FShowType.IsInstanceOfType(control) && !string.IsNullOrEmpty(control.ID))
                    list.Items.Add(control.ID);
            }
            // Preselects the current ID so it shows highlighted in the list.
            list.SelectedItem = value;
            list.Click += delegate { service.CloseDropDown(); };
            // Blocks until the drop-down closes, which a click on an item does.
            service.DropDownControl(list);
            return list.SelectedItem == null ? value : list.SelectedItem;
        }
    }
}
