/*
 * A control that draws one image and can stretch only a middle band of it along one axis, so the
 * image's two ends keep their pixel size. PaintImage does the drawing and is static, so other
 * painting code can reuse it with any rectangle; OnPaint passes it the whole client area. Setting
 * Direction, StretchStart, StretchEnd or Image invalidates the control, and ResizeRedraw repaints
 * it on every resize. OnResize fixes the size across the stretch axis to the image's size, because
 * the slices are drawn at the image's own height or width.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Resources;

namespace P.Windows.Forms
{
    /// <summary>
    /// 能按单一方向进行三段式拉伸
    /// </summary>
    public class PictureBox : Control
    {
        private Image FImage;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Pixel coordinates within the image that bound the stretched band; when both are zero the
        /// whole image is scaled instead.
        /// </summary>
        private int FStretchStart = 0;
        private int FStretchEnd = 0;
        private Direction FDirection = Direction.Horizontal;

        public PictureBox()
        {
            // 该调用是 Windows.Forms 窗体设计器所必需的。
            InitializeComponent();
            ResizeRedraw = true;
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
        /// <summary>
        /// 画图
        /// </summary>
        public static void PaintImage(PaintEventArgs pe,Image AImage,Direction ADirection,Rectangle ARect, int AStretchStart, int AStretchEnd)
        {
            if ( AImage != null )
            {
                // With no band set, the image is scaled to fill ARect on both axes.
                if (AStretchStart == 0 && AStretchEnd == 0)
                {
                    pe.Graphics.DrawImage(AImage, ARect);
                }
                else
                {
                    // The slices line up only when 0 <= AStretchStart <= AStretchEnd <= image size
                    // and the target is at least as long as the two fixed end pieces together.
                    int h1, h2;
                        if (ADirection == Direction.Horizontal)
                    {
                        h1 = AStretchStart;
                        // h2 is where the fixed end piece begins in the target. For example, with
                        // an image 30 wide, a band from 10 to 20 and a target 100 wide, h2 = 100 -
                        // (30 - 20) = 90.
                        h2 = ARect.Width - (AImage.Width - AStretchEnd);
                        // The first call copies the head unscaled; in the example, image columns 0
                        // to 10 go to target 0 to 10.
                        pe.Graphics.DrawImage(AImage, new Rectangle(ARect.X,ARect.Y,h1,AImage.Height), 
                        new Rectangle(0, 0, h1, AImage.Height), GraphicsUnit.Pixel);
                        // The tail is copied unscaled; in the example, image columns 20 to 30 go
                        // to target 90 to 100.
                        pe.Graphics.DrawImage(AImage,new Rectangle(ARect.X + h2,ARect.Y,AImage.Width - AStretchEnd,AImage.Height),
                            new Rectangle(AStretchEnd, 0,AImage.Width - AStretchEnd, AImage.Height),GraphicsUnit.Pixel);
                        // The band fills the gap between the two ends; in the example, 10 source
                        // columns are stretched to 80 target columns, from 10 to 90.
                        pe.Graphics.DrawImage(AImage,new Rectangle(ARect.X + h1,ARect.Y,h2 - h1,AImage.Height), 
                            new Rectangle(AStretchStart, 0, AStretchEnd - AStretchStart, AImage.Height),GraphicsUnit.Pixel);
                    }
                    else
                    {
                        h1 = AStretchStart;
                        // The same three-slice layout as above, applied to rows instead of
                        // columns.
                        h2 = ARect.Height - (AImage.Height - AStretchEnd);
                        pe.Graphics.DrawImage(AImage, new Rectangle(ARect.X,ARect.Y,AImage.Width,h1), 
                            new Rectangle(0, 0, AImage.Width, h1), GraphicsUnit.Pixel);
                        pe.Graphics.DrawImage(AImage,new Rectangle(ARect.X,ARect.Y + h2,AImage.Width,AImage.Height - AStretchEnd),
                            new Rectangle(0, AStretchEnd, AImage.Width, AImage.Height - AStretchEnd), GraphicsUnit.Pixel);
                        pe.Graphics.DrawImage(AImage, new Rectangle(ARect.X, ARect.Y + h1, AImage.Width, h2 - h1), 
                            new Rectangle(0, AStretchStart, AImage.Width,AStretchEnd - AStretchStart), GraphicsUnit.Pixel);
                    }
                }
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint (pe);
            // The image is painted over the whole client area, using the control's current stretch
            // settings.
            PaintImage(pe,Image,this.Direction,new Rectangle(0,0,Width,Height),StretchStart, StretchEnd);
        }

        [DefaultValue(Direction.Horizontal)]
        public Direction Direction
        {
            get
            {
                return FDirection;
            }
            set
            {
                FDirection = value;
                // Each setter invalidates the control, so a property change is repainted right
                // away.
                Invalidate();
            }
        }

        [DefaultValue(0)]
        public int StretchStart
        {
            get
            {
                return FStretchStart;
            }
            set
            {
                FStretchStart = value;
                Invalidate();
            }
        }

        [DefaultValue(0)]
        public int StretchEnd
        {
            get
            {
                return FStretchEnd;
            }
            set
            {
                FStretchEnd = value;
                Invalidate();
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        [Localizable(true)]
        public Image Image
        {
            get
            {
                return FImage;
            }
            set
            {
                FImage = value;
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);
            // Horizontal stretching draws the slices at the image's height, so the control's
            // height is pinned to it; in vertical mode the width is pinned instead. Setting the
            // same size again raises no further resize.
            if ( Image != null )
            {
                if ( this.Direction == Direction.Horizontal)
                {
                    this.Height = Image.Height;
                }
                else
                {
                    this.Width = Image.Width;
                }
            }
        }
    }
}
