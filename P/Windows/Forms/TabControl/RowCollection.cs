using System;
using System.Collections;

namespace P.Windows.Forms.TabControl
{
	/// <summary>
	/// The rows of a TableControl. A row added to or removed from the collection is added to or
	/// removed from the table's controls, and the table lays its rows out again.
	/// </summary>
	public class RowCollection : CollectionBase
	{
		private TableControl FOwner;

		public RowCollection(TableControl AOwner)
		{
			FOwner = AOwner;
		}

		public RowControl this[int index]
		{
			get
			{
				return (RowControl)List[index];
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			FOwner.Controls.Add((RowControl)value);
			FOwner.PerformLayout();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			FOwner.Controls.Remove((RowControl)value);
			FOwner.PerformLayout();
		}

		protected override void OnClear()
		{
			foreach (RowControl row in InnerList)
				FOwner.Controls.Remove(row);
		}
	}
}
