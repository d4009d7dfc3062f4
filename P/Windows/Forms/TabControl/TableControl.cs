/*
 * Lays out RowControl children as a vertical stack. On each Layout event, every visible row is
 * sized to the full client width and given a height from its HeightType: fixed pixels, a
 * percentage, or an equal share of the percent the other rows leave. Rows are placed top-down in
 * Rows order, and Space adds a gap after each non-pixel row.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace P.Windows.Forms.TabControl
{
	/// <summary>
	/// Provides a Table Control
	/// </summary>
	[ToolboxItem(true)]
	public class TableControl : System.Windows.Forms.Panel
	{
		// required designer variable.
		private System.ComponentModel.Container components = null;
		private int _space = 0;

		/// <summary>
		/// Created on first read of Rows, so that property never returns null.
		/// </summary>
		private RowCollection rows = null;

		/// <summary>
		/// Contructor
		/// </summary>
		public TableControl()
		{
			InitializeComponent();
			this.Layout += new LayoutEventHandler(TableControl_Layout);
			this.Dock = DockStyle.None;
		}

		#region Proprtities


		/// <summary>
		/// Gets or Sets a colleciton of rows
		/// </summary>
		[Description("Rows in this table"), 
		Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor)),
		Category("Table Control")]
		public RowCollection Rows 
		{
			get
			{
				if(rows == null)
					rows = new RowCollection(this);

				return rows;
			}

		}

		/// <summary>
		/// Space between each row
		/// </summary>
		[Category("Table Control"), Description("Space between each row")]
		public int Space 
		{
			get { return _space; }
			set 
			{
				_space = value;
				// Invalidate only repaints; row sizes and positions change on the next layout
				// pass.
				this.Invalidate();
			}
		}

		#endregion 

		/// <summary>
		/// 关闭指定的资源
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnControlAdded(ControlEventArgs e)
		{			
			// Only RowControl children are accepted; adding any other control throws.
			if(e.Control is RowControl)
				base.OnControlAdded (e);	
			else 
				throw new ArgumentException("You cannot add a Control directly to a table. Please insert a row first.");

		}

		private void TableControl_Layout(object sender, LayoutEventArgs e)
		{
			int rowCount = 0;
			double rowPercentTotal = 0;
			double magicRatio = 1;
			int autoCount = 0;
			int pixelCount = 0;

			foreach(object row in this.Rows)
			{
				RowControl r = (RowControl) row;
				
				if(r.Visible)
				{
					rowCount ++;

					if(r.HeightType == RowControl.HeightMeasurement.Auto)
						autoCount ++;
					else if(r.HeightType == RowControl.HeightMeasurement.Pixel)
						pixelCount += r.HeightPixel;
					else
						rowPercentTotal += r.HeightPercent;
				}
			}

			if(rowCount > 0)
			{

				// With no auto rows, percentages are rescaled to fill the height: rows of 30 and
				// 20 give a total of 50 and a ratio of 2, so they get 60% and 40%.
				if(rowPercentTotal > 0)
				{
					if(autoCount == 0)
						magicRatio = 100/rowPercentTotal;
				}
				
				// Auto rows split the percent the other rows leave: a total of 40 with two auto
				// rows gives 30 each.
				double autoPercent = (100-rowPercentTotal)/autoCount;


				int top = 0;
				// Pixel rows are taken out first: with a client height of 400 and 100 fixed
				// pixels, 300 remains, and a 30% auto row gets 90 minus Space.
				int autoHeight = System.Math.Max(0, ClientSize.Height-pixelCount);
				foreach(object rowObj in Rows)
				{
					RowControl r = (RowControl) rowObj;

					if(r.Visible)
					{

						r.Width = ClientSize.Width;
						if (r.HeightType == RowControl.HeightMeasurement.Auto)
						{
							r.Height =(int) (autoPercent/100*autoHeight) - Space;
						}
						else
						{
							if(r.HeightType == RowControl.HeightMeasurement.Pixel)
								r.Height = r.HeightPixel;
							else
								r.Height = (int)(r.HeightPercent/100*magicRatio*autoHeight) - Space;
						}
				
						r.Location = new Point(0, top);

						// Pixel rows keep their exact height and get no gap after them. Other rows
						// had Space subtracted from their height and then get it back here as the
						// gap.
						if(r.HeightType == RowControl.HeightMeasurement.Pixel)
							top += r.Height;
						else
							top += r.Height + Space;
					}
				}
			}
		}
	}
}
