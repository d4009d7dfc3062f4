/*
 * Login page code-behind whose only runtime work is calling GlobalFunction.CreateClient on each
 * page load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;

namespace LormeMex.Web.Run.modules {
    public partial class login : System.Web.UI.Page {
        protected void Page_Load(object sender, EventArgs e) {
            GlobalFunction.CreateClient();
        }

        protected override void OnInit(EventArgs e) {
            // Runs before base.OnInit, so anything wired here exists before the Init event is
            // raised.
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent() {
        }
    }
}
