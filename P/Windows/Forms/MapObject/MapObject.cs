/*
 * Displays a pannable, zoomable image with map points drawn over it. The image is viewed as a
 * window whose centre is kept in normalized image coordinates (0 to 1 on each axis) and whose size
 * follows ViewScale. A left-button drag moves that centre relative to where the press started.
 * Each paint copies the visible part of the image to the control, then converts every point that
 * falls inside the view to client pixels and lets the point draw itself with its style.
 */
namespace P.Windows.Forms.MapObject {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// Hands a point its client-pixel position, its style, the target Graphics and a path to its
	/// draw routine; one path object is shared by every point in one paint pass.
	/// </summary>
	public class PointPaintEventArgs : EventArgs {
		private GraphicsPath FDrawedPath;
		private PointF FLocation = new PointF(0f, 0f);
		private MapPointStyle FStyle = null;
		private Graphics FGraphics = null;
		public PointPaintEventArgs(PointF ALocation, MapPointStyle AStyle, Graphics AGraphics, GraphicsPath APath) {
			FLocation = ALocation;
			FStyle = AStyle;
			FGraphics = AGraphics;
			FDrawedPath = APath;
		}
		public GraphicsPath DrawedPath { get { return FDrawedPath; } }
		public PointF Location { get { return FLocation; } }
		public MapPointStyle Style { get { return FStyle; } }
		public Graphics Graphics { get { return FGraphics; } }
	}

	public class MapControl : Control {
		private Point FPreClick = new Point(0, 0);
		private PointF FPreCenter;
		private MapPointCollection FPoints = new MapPointCollection();
		private MapPointStyleCollection FPointStyles = new MapPointStyleCollection();
		private Image FImageLayer;
		/// <summary>
		/// Divisor for ViewScale: at 1000/1000 one image pixel maps to one client pixel, and a
		/// larger ViewScale shows more of the image, so it appears smaller.
		/// </summary>
		private int FImageLayerScale = 1000;

		private System.ComponentModel.Container components = null;

		public MapControl() {
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		public MapPointCollection Points { get { return FPoints; } }

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			FPreClick.X = e.X;
			FPreClick.Y = e.Y;
			// The centre and click position are captured here so each move can compute its offset
			// from the press, not from the previous move.
			FPreCenter = this.CenterPoint;
			this.Cursor = Cursors.Hand;
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (e.Button == MouseButtons.Left && FImageLayer != null) {
				// Example: a 100-pixel drag to the left on a 2000-pixel-wide image at ViewScale
				// 1000 moves the centre right by 100*1000/1000/2000 = 0.05.
				CenterPoint.X = FPreCenter.X + ((float)(FPreClick.X - e.X) * ViewScale / FImageLayerScale / FImageLayer.Width);
				CenterPoint.Y = FPreCenter.Y + ((float)(FPreClick.Y - e.Y) * ViewScale / FImageLayerScale / FImageLayer.Height);
				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			this.Cursor = Cursors.Default;
		}

		protected override void OnPaint(PaintEventArgs pe) {
			if (this.ImageLayer != null) {
				// Source rectangle in image pixels, centred on CenterPoint; e.g. a 400x300 client
				// at ViewScale 2000 takes an 800x600 region, drawn at half size.
				RectangleF ri = (RectangleF)ClientRectangle;
				ri.Width *= (float)ViewScale / FImageLayerScale;
				ri.Height *= (float)ViewScale / FImageLayerScale;
				ri.X = CenterPoint.X * MapWidth - ri.Width / 2;
				ri.Y = CenterPoint.Y * MapHeight - ri.Height / 2;
				pe.Graphics.Clear(BackColor);
				pe.Graphics.DrawImage(ImageLayer, ClientRectangle, ri, GraphicsUnit.Pixel);
			}

			GraphicsPath path = new GraphicsPath();

			PointPaintEventArgs e2;
			foreach (MapPoint point in this.Points) {
				// The ImageLayer check comes first because ToClient reads the image size; the
				// strict bounds test leaves out points lying exactly on the control edge.
				if (this.ImageLayer != null && PointHasVisible(point.Loctaion)) {
					e2 = new PointPaintEventArgs(ToClient(point.Loctaion), PointStyles[point.Type], pe.Graphics, path);
					point.Draw(e2);
				}
			}

			base.OnPaint(pe);
		}

		/// <summary>
		/// The visible window in normalized image coordinates, the same region as the source
		/// rectangle in OnPaint divided by the image size.
		/// </summary>
		private RectangleF CurrentRect {
			get {
				RectangleF result = ClientRectangle;
				result.Width *= (float)ViewScale / FImageLayerScale / MapWidth;
				result.Height *= (float)ViewScale / FImageLayerScale / MapHeight;
				result.X = CenterPoint.X - result.Width / 2;
				result.Y = CenterPoint.Y - result.Height / 2;
				return result;
			}
		}

		private bool PointHasVisible(PointF ALocation) {
			ALocation = ToClient(ALocation);
			if (ALocation.X > 0f && ALocation.Y > 0f && ALocation.X < this.Width && ALocation.Y < this.Height) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Maps a normalized point to client pixels; e.g. with CurrentRect (0.4, 0.4, 0.2, 0.2) and
		/// a 400-pixel-wide client, X 0.45 becomes (0.45-0.4)*400/0.2 = 100.
		/// </summary>
		private PointF ToClient(PointF APoint) {
			RectangleF CurrentRect = this.CurrentRect;
			PointF result = new PointF(
				(APoint.X - CurrentRect.X) * this.ClientRectangle.Width / CurrentRect.Width,
				(APoint.Y - CurrentRect.Y) * this.ClientRectangle.Height / CurrentRect.Height
			);
			return result;
		}

		public MapPointStyleCollection PointStyles { get { return FPointStyles; } }

		float MapWidth {
			get { return ImageLayer.Width; }
		}

		float MapHeight {
			get { return ImageLayer.Height; }
		}

		private int FScale = 1000;
		public int ViewScale {
			get { return FScale; }
			set { FScale = value; }
		}

		/// <summary>
		/// A field, not a property, so the drag handler can assign its X and Y in place; 0.5, 0.5
		/// is the image centre.
		/// </summary>
		PointF CenterPoint = new PointF(0.5f, 0.5f);

		public Image ImageLayer {
			get {
				return FImageLayer;
			}
			set {
				FImageLayer = value;
			}
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			this.Invalidate();
		}
	}
}
