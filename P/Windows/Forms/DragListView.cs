/*
 * A ListView that moves its selected items into another DragListView by drag and drop, or within
 * itself when AllowSelfDrag is set. Pressing the mouse records a small threshold box around the
 * point, and moving with the left button held outside that box starts a drag whose data is the
 * source list itself. On the target, the drag-over handler chooses the allowed effect. The drop
 * handler removes each selected item from the source, raises ItemDragDrop with a clone so handlers
 * may cancel it, and inserts the clone before the item under the cursor or at the end.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace P.Windows.Forms
{
	/// <summary>
	/// 可在列表之间拖放项目的 ListView。
	/// </summary>
	public class DragListView : ListView
	{
        /// <summary>
        /// Rectangle.Empty means no press is pending; mouse up resets the box to it.
        /// </summary>
        Rectangle dragBoxFromMouseDown;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private bool FAllowSelfDrag = false;

        public DragListView()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
            // Without AllowDrop the control never receives the drag-over and drop events handled
            // below.
            AllowDrop= true;
        }

        private CancelEventHandler itemDragDrop;
        public event CancelEventHandler ItemDragDrop
        {
            // Synchronized accessors lock on this instance while a handler is added or removed.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                itemDragDrop += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                itemDragDrop -= value;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows.Forms 设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown (e);

            System.Drawing.Size dragSize = SystemInformation.DragSize;
 
            // The box is centered on the press point; with a DragSize of 4x4 and a press at
            // (100,50) it covers (98,48) to (102,52).
            dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                e.Y - (dragSize.Height / 2)), dragSize);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp (e);
            dragBoxFromMouseDown = Rectangle.Empty;

        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove (e);
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // A drag starts only once the pointer leaves the threshold box, so a simple click
                // never starts one; DoDragDrop blocks until the drag ends.
                if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    DoDragDrop(this, DragDropEffects.Move);
                }
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(typeof(DragListView)))
            {
                // Dragging over the list the drag came from is refused with DragDropEffects.None
                // unless AllowSelfDrag is true.
                if ( drgevent.Data.GetData(typeof(DragListView)) == this && !AllowSelfDrag)
                    drgevent.Effect = DragDropEffects.None;
                else
                {
                    DragListView dl = drgevent.Data.GetData(typeof(DragListView)) as DragListView;
                    Point p = new Point(drgevent.X,drgevent.Y);
                    // Drag event coordinates are in screen space, so they are converted before
                    // hit-testing the items.
                    p = PointToClient(p);
                    ListViewItem it = GetItemAt(p.X,p.Y);
                    if ( it != null)
                    {
                        // Focusing the item under the cursor shows where the dropped items will be
                        // inserted.
                        this.Focus();
                        it.Focused = true;
                    }
                    drgevent.Effect = DragDropEffects.Move;
                }

            }
            base.OnDragOver (drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop (drgevent);

            DragListView dl = drgevent.Data.GetData(typeof(DragListView)) as DragListView;
            Point p = new Point(drgevent.X,drgevent.Y);
            p = PointToClient(p);
            ListViewItem it = GetItemAt(p.X,p.Y);
            // Dropping a list onto itself on empty space, or onto one of its own selected items,
            // changes nothing.
            if ( dl == this && (it == null || it.Selected))
                return;
            // Both lists suspend repainting while items move; each BeginUpdate is paired with an
            // EndUpdate at the end of the method.
            dl.BeginUpdate();
            BeginUpdate();
            ListView.SelectedListViewItemCollection slist = dl.SelectedItems;
            foreach ( ListViewItem li in slist )
            {
                dl.Items.Remove(li);
                ListViewItem newit;
                // Each item is removed from the source and a clone is what gets added here.
                newit = li.Clone() as ListViewItem;
                CancelEventArgs ce = new CancelEventArgs();
                if ( itemDragDrop != null)
                {
                    // Handlers receive the clone as sender; setting Cancel keeps it out of this
                    // list, but the original stays removed from the source.
                    itemDragDrop(newit,ce);
                }
                if  (!ce.Cancel)
                {
                    if ( it == null)
                        Items.Add(newit).Selected = true;
                    else
                        Items.Insert(Math.Max(0,it.Index),newit).Selected = true;
                }
            }
            EndUpdate();
            dl.EndUpdate();
        }

        /// <summary>
        /// Defaults to false, so by default a list accepts drops only from other DragListViews.
        /// </summary>
        public bool AllowSelfDrag
        {
            get
            {
                return FAllowSelfDrag;
            }
            set
            {
                FAllowSelfDrag = value;
            }
        }
	}
}
