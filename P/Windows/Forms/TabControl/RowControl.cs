using System;
using System.ComponentModel;

namespace P.Windows.Forms.TabControl
{
	/// <summary>
	/// One row of a TableControl. Its height is automatic (a share of the room the other rows
	/// leave), fixed in pixels, or a percentage of the table's height.
	/// </summary>
	[ToolboxItem(false)]
	public class RowControl : System.Windows.Forms.Panel
	{
		public enum HeightMeasurement
		{
			Auto,
			Pixel,
			Percent
		}

		private HeightMeasurement FHeightType = HeightMeasurement.Auto;
		private int FHeightPixel = 0;
		private double FHeightPercent = 0;

		public RowControl()
		{
		}

		[Category("Table Control")]
		public HeightMeasurement HeightType
		{
			get { return FHeightType; }
			set { FHeightType = value; LayoutTable(); }
		}

		[Category("Table Control")]
		public int HeightPixel
		{
			get { return FHeightPixel; }
			set { FHeightPixel = value; LayoutTable(); }
		}

		[Category("Table Control")]
		public double HeightPercent
		{
			get { return FHeightPercent; }
			set { FHeightPercent = value; LayoutTable(); }
		}

		private void LayoutTable()
		{
			if (Parent != null)
				Parent.PerformLayout();
		}
	}
}
