/*
 * Adds a smart-tag panel to the report control at design time with two actions. One opens the
 * header editor dialog and, only when it closes with OK, rebuilds the header. The other rebuilds
 * directly. Each rebuild also assigns the component's TestData, a one-row placeholder table, as
 * its data source, so the designer has rows to display.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using P.StatReport.Data;

namespace P.StatReport.Design.Web
{
  internal class Designer : System.Web.UI.Design.ControlDesigner
  {
    #region Action List
    /// <summary>
    /// Created on the first read of ActionLists and reused afterwards, so the panel keeps the same
    /// single action list.
    /// </summary>
    private DesignerActionListCollection actionLists;

    public override DesignerActionListCollection ActionLists
    {
      get
      {
        if (null == actionLists)
        {
          actionLists = new DesignerActionListCollection();
          actionLists.Add(new StatReportActionList(this));
        }
        return actionLists;
      }
    }

    public class StatReportActionList : DesignerActionList
    {
      private Designer FStatReportDesigner;
      private DesignerActionUIService designerActionUISvc = null;

      public StatReportActionList(Designer Parent) : base(Parent.Component)
      {
        FStatReportDesigner = Parent;
        designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
      }

      protected void EditTitle()
      {
        FStatReportDesigner.EditTitle();
      }

      protected void BuildTitle()
      {
        FStatReportDesigner.ReBuild();
      }

      public override DesignerActionItemCollection GetSortedActionItems()
      {
        DesignerActionItemCollection items = new DesignerActionItemCollection();
        items.Add(new DesignerActionHeaderItem("行为"));
        // The trailing true also offers each action as a designer verb. The method name strings
        // must match EditTitle and BuildTitle declared above, because the item refers to its
        // method by name.
        items.Add(new DesignerActionMethodItem(this, "EditTitle", "编辑表头...", "行为", "编辑表式，定义主栏和宾栏的内容", true));
        items.Add(new DesignerActionMethodItem(this, "BuildTitle", "重新生成表头", "行为", "根据定义的节点重新表头", true));
        return items;
      }
    }
    #endregion Action List

    private IReport _statReport
    {
      get { return this.Component as IReport; }
    }

    public void InvokeStatReportTitleEditor()
    {
      EditTitle();
    }

    private bool EditTitleChangeCallback()
    {
      DialogResult dialogResult;
      // With a site, the dialog is shown through the host's IUIService. Without a site or without
      // that service, it falls back to a plain modal ShowDialog.
      IServiceProvider serviceProvider = this.Component.Site;
      ReportEditorDialog statReportEditorDialog = new ReportEditorDialog(_statReport);
      if (serviceProvider != null)
      {
        IUIService uiService = (IUIService)serviceProvider.GetService(typeof(IUIService));
        if (uiService != null)
        {
          dialogResult = uiService.ShowDialog(statReportEditorDialog);
        }
        else
          dialogResult = statReportEditorDialog.ShowDialog();
      }
      else
        dialogResult = statReportEditorDialog.ShowDialog();
      return dialogResult == DialogResult.OK;
    }

    protected void ReBuild()
    {
      (this.Component as IReport).ReBuild();
      (this.Component as IReport).DataSource = (this.Component as IReport).TestData;
    }

    protected void EditTitle()
    {
      if (EditTitleChangeCallback())
      {
        ReBuild();
      }
    }
  }
}
