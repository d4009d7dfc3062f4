/*
 * A TextBox that filters typed keys to numeric-looking characters and exposes its text parsed as a
 * float.
 */
using System.Windows.Forms; using System.ComponentModel; using System; using System.Drawing;  namespace P.Windows.Forms { 

	public class NumberBox : System.Windows.Forms.TextBox { 

		#region 变量声明
		private System.ComponentModel.Container components = null;
		#endregion

		public NumberBox() { 
			InitializeComponent();
		} 

		protected override void Dispose( bool disposing ) { 
			if( disposing ){ 
				if (components != null) {
					components.Dispose();
				} 
			} 
			base.Dispose( disposing );
		} 

		#region 组件设计器生成的代码
		
		private void InitializeComponent() { 
			this.components = new System.ComponentModel.Container();
		} 
		#endregion

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe) {
			base.OnPaint (pe);
		}
		/// <summary>
		/// Digits, control keys and '.', '-' and '+' pass through; every other key is marked
		/// handled, so the base class never inserts it.
		/// </summary>
		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e) {
			if (!Char.IsNumber(e.KeyChar)
				&& !Char.IsControl(e.KeyChar) 
				&& e.KeyChar != '.'
				&& e.KeyChar != '-'
				&& e.KeyChar != '+') 
			      e.Handled = true;
			base.OnKeyPress (e);
		}

		/// <summary>
		/// Returns 0 for empty text and for any text float.TryParse rejects under the current
		/// culture, e.g. "1-2", which the key filter lets through.
		/// </summary>
		public float Number { 
			get { 
				if (this.Text == null || this.Text == string.Empty)
					return 0.0F;
				float value;
				if (!float.TryParse(this.Text, out value))
					return 0.0F;
				return value;
			} 
		}
	} 
}
