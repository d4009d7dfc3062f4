/*
 * Draws a button from a horizontal strip of state frames, plus an optional glyph image and text.
 * The strip in NewBackgroundImage is cut into NumGlyphs equal frames. RefreshImage picks the frame
 * for the current mouse, enabled and Down state and sets it as the background, disposing the frame
 * it replaces. Mouse, resize and property changes all lead to that call, and OnPaint lays out the
 * glyph and text on top. Buttons under the same parent that share a nonzero GroupIndex act as a
 * group in which only the clicked one stays Down.
 */
namespace P.Windows.Forms {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class PictureButton : Control {
		private Image FNewBackImage;
		private Image FImage;
		/// <summary>
		/// The background frame this control created last, kept so RefreshImage can dispose it
		/// after a new one takes its place.
		/// </summary>
		private Image FBackFrame;
		private System.ComponentModel.Container components = null;
		private bool FIsMouseDown = false;
		private bool FIsMouseEnter = false;
		/// <summary>
		/// The number of equal-width frames the strip is split into; frame width is the strip width
		/// divided by this.
		/// </summary>
		private int FNumGlyphs = 4;
		private bool FAutoSize = false;
		private bool FStretch = true;
		private ContentAlignment FImageAlign = ContentAlignment.MiddleLeft;
		private ContentAlignment FTextAlign = ContentAlignment.MiddleLeft;
		private int FGroupIndex = 0;
		private bool FDown = false;

		public PictureButton() {
			InitializeComponent();
			this.ResizeRedraw = true;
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
			this.Cursor = Cursors.Hand;
		}
		#endregion

		public ContentAlignment ImageAlign {
			get { return FImageAlign; }
			set {
				FImageAlign = value;
				this.Invalidate();
			}
		}

		public ContentAlignment TextAlign {
			get { return FTextAlign; }
			set {
				FTextAlign = value;
				this.Invalidate();
			}
		}

		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Localizable(true)]
		public Image NewBackgroundImage {
			get { return FNewBackImage; }
			set {
				FNewBackImage = value;
				CalcSize();
				RefreshImage();
			}
		}

		[System.ComponentModel.DefaultValue(4)]
		public int NumGlyphs {
			get { return FNumGlyphs; }
			set {
				FNumGlyphs = value;
				CalcSize();
				RefreshImage();
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public bool AutoSize {
			get { return FAutoSize; }
			set {
				FAutoSize = value;
				CalcSize();
				RefreshImage();
			}
		}

		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.Localizable(true)]
		public Image Image {
			get { return FImage; }
			set {
				FImage = value;
				this.Invalidate();
			}
		}

		public bool Stretch {
			get { return FStretch; }
			set {
				FStretch = value;
				RefreshImage();
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		public int GroupIndex {
			get { return FGroupIndex; }
			set {
				FGroupIndex = value;
			}
		}
		[System.ComponentModel.DefaultValue(false)]
		public bool Down {
			get { return FDown; }
			set {
				// Redraws only on a real change, which keeps OnClick from refreshing every button
				// in a group when most of them were already up.
				if (FDown != value) {
					FDown = value;
					RefreshImage();
				}
			}
		}

		public virtual void PerformClick() {
			this.OnClick(EventArgs.Empty);
		}

		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);
			RefreshImage();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);

			int dis = 4;
			int sp = 4;
			int X = 0;
			int Y = 0;

			StringFormat style = new StringFormat();

			// Maps the nine ContentAlignment values to a horizontal and vertical StringFormat
			// alignment; any other value leaves both at Near.
			switch (this.TextAlign) {
				case ContentAlignment.BottomCenter:
					style.Alignment = StringAlignment.Center;
					style.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomLeft:
					style.Alignment = StringAlignment.Near;
					style.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomRight:
					style.Alignment = StringAlignment.Far;
					style.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.MiddleCenter:
					style.Alignment = StringAlignment.Center;
					style.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleLeft:
					style.Alignment = StringAlignment.Near;
					style.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleRight:
					style.Alignment = StringAlignment.Far;
					style.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.TopCenter:
					style.Alignment = StringAlignment.Center;
					style.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopLeft:
					style.Alignment = StringAlignment.Near;
					style.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopRight:
					style.Alignment = StringAlignment.Far;
					style.LineAlignment = StringAlignment.Near;
					break;
				default:
					break;
			}

			// The text area starts as the whole control and, when a glyph is shown, is cut back to
			// the side away from it; MiddleCenter keeps the full area, so the text sits over the
			// glyph.
			Rectangle rect = new Rectangle(0, 0, Width, Height);

			if (Image != null) {
				//文本区
				switch (ImageAlign) {
					case ContentAlignment.BottomCenter:
						rect.X = 0;
						rect.Y = 0;
						rect.Width = Width;
						rect.Height = Height - Image.Height - sp;
						break;
					case ContentAlignment.TopCenter:
						rect.X = 0;
						rect.Y = Image.Height + sp;
						rect.Width = Width;
						rect.Height = Height - Image.Height - sp;
						break;
					case ContentAlignment.BottomLeft:
					case ContentAlignment.MiddleLeft:
					case ContentAlignment.TopLeft:
						rect.X = Image.Width + sp;
						rect.Y = 0;
						rect.Width = Width - rect.X;
						rect.Height = Height;
						break;
					case ContentAlignment.BottomRight:
					case ContentAlignment.MiddleRight:
					case ContentAlignment.TopRight:
						rect.X = 0;
						rect.Y = 0;
						rect.Width = Width - Image.Width - sp;
						rect.Height = Height;
						break;
					default:
						break;
				}

				//图片区
				switch (ImageAlign) {
					case ContentAlignment.BottomCenter:
						X = (Width - Image.Width) / 2;
						Y = Height - Image.Height - sp;
						break;
					case ContentAlignment.BottomLeft:
						X = 0;
						Y = Height - Image.Height - sp;
						break;
					case ContentAlignment.BottomRight:
						X = Width - Image.Width - sp;
						Y = Height - Image.Height - sp;
						break;
					case ContentAlignment.MiddleCenter:
						X = (Width - Image.Width) / 2;
						Y = (Height - Image.Height) / 2;
						break;
					case ContentAlignment.MiddleLeft:
						X = sp;
						Y = (Height - Image.Height) / 2;
						break;
					case ContentAlignment.MiddleRight:
						X = Width - Image.Width - sp;
						Y = (Height - Image.Height) / 2;
						break;
					case ContentAlignment.TopCenter:
						X = (Width - Image.Width) / 2;
						Y = sp;
						break;
					case ContentAlignment.TopLeft:
						X = sp;
						Y = sp;
						break;
					case ContentAlignment.TopRight:
						X = Width - Image.Width - sp;
						Y = sp;
						break;
					default:
						break;
				}

				// The glyph is offset by (1, 2) only while the mouse is both pressed and inside
				// the control, which makes the button look pushed in.
				if (FIsMouseDown && FIsMouseEnter) {
					X += 1;
					Y += 2;
				}
				e.Graphics.DrawImage(Image, new Rectangle(X, Y, Image.Width, Image.Height));
			}

			// The text area is inset by dis on every side, so 8 pixels come off its width and its
			// height.
			rect.X += dis;
			rect.Width -= dis * 2;
			rect.Y += dis;
			rect.Height -= 2 * dis;

			if (FIsMouseDown && FIsMouseEnter) {
				rect.X += 1;
				rect.Y += 2;
			}
			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), rect, style);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			FIsMouseDown = true;
			RefreshImage();
		}

		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);
			FIsMouseEnter = true;
			RefreshImage();
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			FIsMouseDown = false;
			RefreshImage();
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			FIsMouseEnter = false;
			RefreshImage();
		}

		protected override void OnResize(EventArgs e) {
			CalcSize();
			base.OnResize(e);
			RefreshImage();
		}
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			// A GroupIndex of 0 means no group. Otherwise every PictureButton in the parent with
			// the same index, this one included, is set up first, and then this one is set down.
			// This needs a non-null Parent.
			if (FGroupIndex > 0) {
				foreach (Control control in this.Parent.Controls) {
					if (control is PictureButton) {
						if ((control as PictureButton).GroupIndex == this.GroupIndex) {
							(control as PictureButton).Down = false;
						}
					}
				}
				this.Down = true;
			}
		}

		/// <summary>
		/// With AutoSize on, the control takes the size of one frame, e.g. a 400x50 strip with 4
		/// glyphs gives 100x50. The Width and Height check skips this while the control has no
		/// size.
		/// </summary>
		private void CalcSize() {
			if (FAutoSize && FNewBackImage != null && Width > 0 && Height > 0) {
				this.Size = new Size(FNewBackImage.Width / NumGlyphs, FNewBackImage.Height);
			}
		}

		/// <summary>
		/// The old frame is captured before the new one is set, so it is disposed only after
		/// BackgroundImage no longer points to it.
		/// </summary>
		private void RefreshImage() {
			Image oldFrame = FBackFrame;
			if (FNewBackImage != null && Width > 0 && Height > 0) {
				Image image;
				ImageList list = new ImageList();
				list.ColorDepth = ColorDepth.Depth32Bit;
				list.ImageSize = new Size(FNewBackImage.Width / NumGlyphs, FNewBackImage.Height);
				list.Images.AddStrip(FNewBackImage);
				// The frame order is 0 normal, 1 hover, 2 pressed, 3 disabled or Down, with the
				// index capped at NumGlyphs-1; e.g. with 2 glyphs a press shows frame 1.
				if (FIsMouseDown && FIsMouseEnter) {
					image = list.Images[Math.Min(NumGlyphs - 1, 2)];
				} else if (FIsMouseEnter) {
					image = list.Images[Math.Min(NumGlyphs - 1, 1)];
				} else if (!Enabled || Down) {
					image = list.Images[Math.Min(NumGlyphs - 1, 3)];
				} else {
					image = list.Images[Math.Min(NumGlyphs - 1, 0)];
				}
				list.Dispose();
				// Stretching makes a new bitmap the size of the control and disposes the extracted
				// frame; otherwise the extracted frame itself becomes the background.
				if (Stretch) {
					this.BackgroundImage = new Bitmap(image, this.Width, this.Height);
					image.Dispose();
				} else {
					this.BackgroundImage = image;
				}
				FBackFrame = this.BackgroundImage;
			} else {
				this.BackgroundImage = null;
				FBackFrame = null;
			}
			if (oldFrame != null) {
				oldFrame.Dispose();
			}
		}

	}
}
