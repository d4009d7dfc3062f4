/*
 * Draws one month as a calendar grid into an off-screen bitmap and copies that bitmap to the
 * screen on paint. SelectionStart drives the display: setting it raises BeforeSelectionChange,
 * which can cancel, then rebuilds the bitmap through RefreshPaintImage and raises
 * SelectionChanged. RefreshPaintImage paints an optional info title strip, a weekday header and
 * one cell per day of the selected month. Each day cell is drawn in one of three layouts chosen by
 * ItemVisible, and the TitlePaint, InfoTitlePaint and ItemPaint handlers can change colors and
 * fonts or turn off the default drawing. Clicks and arrow, page, Home and End keys change
 * SelectionStart, and HitTest maps a point back to a date cell by reusing the same cell geometry
 * as the drawing code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace P.Windows.Forms
{
	public class MonthCalendarCN : System.Windows.Forms.Control
	{
        public enum HitArea
        {
            Nowhere,

            TitleBackground,

            TitleMonth,

            TitleYear,

            NextMonthButton,

            PrevMonthButton,

            CalendarBackground,

            Date,

            NextMonthDate,

            PrevMonthDate,

            DayOfWeek,

            WeekNumbers,

            TodayLink
        }
        /// <summary>
        /// Immutable result of HitTest that carries the tested point, the area it fell in and, for
        /// date hits, the date of that cell.
        /// </summary>
        public sealed class HitTestInfo
        {
            internal HitTestInfo(Point pt, HitArea area)
            {
                this.point = pt;
                this.hitArea = area;
            }

            internal HitTestInfo(Point pt, HitArea area, DateTime time)
            {
                this.point = pt;
                this.hitArea = area;
                this.time = time;
            }

            /// <summary>
            /// Tells a caller whether Time holds a meaningful date for the given area; for other
            /// areas Time is left at its default value, DateTime.MinValue.
            /// </summary>
            internal static bool HitAreaHasValidDateTime(HitArea hitArea)
            {
                switch (hitArea)
                {
                    case HitArea.Date:
                    case HitArea.WeekNumbers:
                        return true;
                    default:
                        return false;
                }
            }


            readonly HitArea hitArea;
            readonly Point point;
            readonly DateTime time;

            public HitArea HitArea
            {
                get
                {
                    return hitArea;
                }
            }

            public Point Point
            {
                get
                {
                    return point;
                }
            }

            public DateTime Time
            {
                get
                {
                    return time;
                }
            }
        }

        // 标题头的格式
		private CalendarTitleStyle FTitleStyle;
		private CalendarInfoTitleStyle FInfoTitleStyle;
        //标题头上显示的单子
		private string[] FTitleNames = {"日", "一", "二", "三", "四", "五","六"};
		//显示的格式
		private CalendarItemStyle FItemStyle;
		/// <summary>
		/// Off-screen image that holds the whole rendered control; RefreshPaintImage disposes the
		/// old bitmap and creates a new one, and OnPaint only copies it to the screen.
		/// </summary>
		private Bitmap FPaintImage=null;
		private Color FSelectionBackColor;
		private Color FSelectionForeColor;

		/// <summary>
		/// Fixed when the control is constructed and not updated afterwards; cells equal to this
		/// date get the Today style.
		/// </summary>
		private DateTime FTodayDate;
		
		private Color FBorderColor;
		/// <summary>
		/// Date equality is tested by exact DateTime comparison, so the selected cell is only
		/// highlighted when this value has no time-of-day part.
		/// </summary>
		private DateTime FSelectionStart;
        //添加了属性，选择显示的样式
        private CalendarItemVisible FItemVisible;

		private System.ComponentModel.Container components = null;

        public MonthCalendarCN()
		{
			InitializeComponent();
			
			// User painting with double buffering means the control draws only through OnPaint,
			// which copies FPaintImage to the screen.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			UpdateStyles();
			
			FTitleStyle=new CalendarTitleStyle(BackColor,Font,ForeColor,BackColor,Font,ForeColor,20);
            FItemStyle = new CalendarItemStyle(Color.Transparent, Font, ForeColor, Color.Transparent, Font, ForeColor,
							Color.Transparent, Font, ForeColor, Color.Transparent, Font, ForeColor,
							Color.Transparent, Font, ForeColor, Color.Transparent, Font, ForeColor,
							Color.Gray, Font, ForeColor);

            FInfoTitleStyle = new CalendarInfoTitleStyle(BackColor, Font, ForeColor, true, "yyyy年MM月", 20);
			FSelectionBackColor=Color.Navy;
			FSelectionForeColor=Color.White;
			FTodayDate=DateTime.Today;
			FSelectionStart=DateTime.Today;
			FBorderColor=Color.Black;
            // Goes through the property; ShowENText is not one of the values OnItemPaint tests, so
            // it falls through to DrawEnItem, the number-only layout.
            ItemVisible = CalendarItemVisible.ShowENText;

			FTodayDate=DateTime.Today;
		}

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

		#region Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#region 公开属性
		/// <summary>
		/// 获取或设置选中区域的背景颜色
		/// 默认为System.Drawing.Color.Navy
		/// </summary>
		[Description("选中时的背景色")]
        public Color SelectionBackColor
		{
			get
			{
				return FSelectionBackColor;
			}
			set
			{
				FSelectionBackColor=value;
			}
		}

		/// <summary>
		/// 获取或设置选中区域的前景颜色
		/// 默认为System.Drawing.Color.White
		/// </summary>
		[Description("选中时的前景色")]
		public Color SelectionForeColor
		{
			get
			{
				return FSelectionForeColor;
			}
			set
			{
				FSelectionForeColor=value; 
			}
		}

		/// <summary>
		/// 获取或设置每个日期要显示的项目。
		/// 默认为ShowENText。
		/// </summary>
        [Description("每个日期要显示的项目")]
        public CalendarItemVisible ItemVisible
		{
			get
			{
				return FItemVisible;
			}
			set
			{
				FItemVisible=value;
			}
		}

		/// <summary>
		/// 获取或设置标题头上星期的字符。
		/// </summary>
        [Description("标题头上星期的字符")]
        public string[] TitleNames
		{
			get
			{
				return FTitleNames;
			}
			set
			{
				// The weekday header reads indexes 0 through 6, so the array must have at least
				// seven entries; index 0 sits in the Sunday column and index 6 in the Saturday
				// column.
				FTitleNames=value;
			}
		}

		/// <summary>
		/// 获取标题头的高度
		/// </summary>
		private int TitleHeight
		{
			get
			{
                // With both heights at the constructor default of 20, the header is 40 pixels tall
                // when the info title is visible and 20 when it is not.
                if (InfoTitleStyle.Visible)
                    return InfoTitleStyle.Height + TitleStyle.Height;
                else
                    return TitleStyle.Height;
			}
		}
		/// <summary>
		/// 获取或设置标题头的显示格式
		/// </summary>
        [Description("标题头的显示格式")]
        public CalendarTitleStyle TitleStyle
		{
			get
			{
				return FTitleStyle;
			}
			set
			{
				FTitleStyle=value; 
			}

		}
		/// <summary>
		/// 获取或设置项的显示格式
		/// </summary>
        [Description("项的显示格式")]
        public CalendarItemStyle ItemStyle
		{
			get
			{
				return FItemStyle;
			}
			// Like the other style, color, name and visibility setters in this region, this only
			// stores the value; the bitmap shows the change after the next RefreshPaintImage,
			// which runs on resize, on a selection change or when called directly.
			set
			{
				FItemStyle=value; 
			}
		}

		/// <summary>
		/// 获取或设置边框的颜色，可以是透明色 
		/// </summary>
        [Description("边框的颜色，可以是透明色")]
        public Color BorderColor
		{
			get
			{
				return FBorderColor;
			}
			set
			{
				FBorderColor=value;
			}
		}

		/// <summary>
		/// 获取或设置当前选中的日期 
		/// </summary>
        [Description("当前选中的日期")]
        public DateTime SelectionStart
		{
			get
			{
				return FSelectionStart;
			}
			set
			{
				// A cancelled change leaves the value and the bitmap as they were. Otherwise the
				// bitmap is rebuilt before SelectionChanged fires, so its handlers see the new
				// month already drawn. The event fires even when the new value equals the old one.
				if(OnBeforeSelectionChange() )
				{
					FSelectionStart=value;
					RefreshPaintImage(); 
					OnSelectionChanged();
				}
			}
		}

        public CalendarInfoTitleStyle InfoTitleStyle
        {
            get
            {
                return FInfoTitleStyle;
            }
            set
            {
                FInfoTitleStyle = value;
            }
        }
		#endregion

		/// <summary>
		/// Nothing is drawn beyond the base paint until RefreshPaintImage has produced a bitmap,
		/// which needs a positive width and height.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
			if(FPaintImage!=null)
				pe.Graphics.DrawImage(FPaintImage,0,0);
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize (e);
			// Cell sizes depend on Width and Height, so the bitmap is rebuilt at the new size.
			RefreshPaintImage();
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick (e);
			Focus();
			// Reads the current cursor position and converts it to client coordinates. Only a hit
			// on a date cell changes the selection, which also keeps clicks on the title or on
			// empty grid space from doing anything.
			HitTestInfo Hit=this.HitTest(PointToClient(MousePosition));
			if (Hit.HitArea==HitArea.Date)
			{
				SelectionStart=Hit.Time;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Every navigation key assigns through SelectionStart, so BeforeSelectionChange can
			// still veto it; the key is reported as handled even when the change is cancelled.
			switch ( keyData )
			{
				case Keys.Left:
					SelectionStart=SelectionStart.AddDays(-1);
					return true;
				case Keys.Right:
					SelectionStart=SelectionStart.AddDays(+1);
					return true;
				case Keys.Up:
					SelectionStart=SelectionStart.AddDays(-7);
					return true;
				case Keys.Down:
					SelectionStart=SelectionStart.AddDays(+7);
					return true;
				case Keys.PageDown:
					// AddMonths clamps to the last valid day, so moving forward one month from the
					// 31st of a 31-day month lands on the last day of a shorter next month.
					SelectionStart=SelectionStart.AddMonths(1);
					return true;
				case Keys.PageUp:
					SelectionStart=SelectionStart.AddMonths(-1);
					return true;
				case Keys.Home:
					SelectionStart=SelectionStart.AddYears(-1);
					return true;
				case Keys.End:
					SelectionStart=SelectionStart.AddYears(+1);
					return true;
				default:
					return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl( );
			// Selects today once the control exists, which also builds the first bitmap and raises
			// both selection events.
			SelectionStart=FTodayDate;
		}

		/// <summary>
		///  项的绘制前事件
		/// </summary>
		public event ItemPaintEventHandler ItemPaint;
	    public event TitlePaintEventHandler TitlePaint;
        public event TitlePaintEventHandler InfoTitlePaint;
        public event GetItemMemoEventHandler GetItemMemo;
        public event System.ComponentModel.CancelEventHandler BeforeSelectionChange;
        public event System.EventHandler SelectionChanged;



        /// <summary>
        /// The handler receives DefaultPaint by reference; setting it to false leaves the strip
        /// entirely to the handler. The default fills the strip and prints SelectionStart formatted
        /// with InfoTitleStyle.InfoText, using the font and fore color from TitleStyle.
        /// </summary>
        protected virtual void OnInfoTitlePaint(PaintEventArgs e)
        {
            StringFormat S = new StringFormat();
            bool DefaultPaint = true;
            if (InfoTitlePaint != null)
                InfoTitlePaint(this, ref DefaultPaint, e);
            if (DefaultPaint)
            {
                S.Alignment = StringAlignment.Center;
                S.LineAlignment = StringAlignment.Center;
                e.Graphics.FillRectangle(new SolidBrush(InfoTitleStyle.BackColor), e.ClipRectangle);
                e.Graphics.DrawString(SelectionStart.ToString(InfoTitleStyle.InfoText), TitleStyle.Font, new SolidBrush(TitleStyle.ForeColor), e.ClipRectangle, S);
            }
        }

        /// <summary>
        /// Splits the header into seven equal columns in the same Sunday-first order that
        /// GetItemRect uses for day cells. A TitlePaint handler can set DefaultPaint to false to
        /// take over the drawing.
        /// </summary>
        protected virtual void OnTitlePaint(PaintEventArgs e)
		{
			StringFormat S=new StringFormat();
			bool DefaultPaint=true;
			if(TitlePaint!=null)
				TitlePaint(this,ref DefaultPaint,e);
			if(DefaultPaint) 
			{
				S.Alignment=StringAlignment.Center;
				S.LineAlignment=StringAlignment.Center;
				// A 280-pixel-wide control gives columns 40 pixels wide; each later column is
				// reached by shifting X by one width.
				RectangleF R=new RectangleF(e.ClipRectangle.X,e.ClipRectangle.Y,(float)e.ClipRectangle.Width/7,e.ClipRectangle.Height);
				// The first and last columns use the weekend colors and font, and the five columns
				// in between use the normal header style.
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.WeekEndBackColor),R);
				e.Graphics.DrawString(TitleNames[0],TitleStyle.WeekEndFont,new SolidBrush(TitleStyle.WeekEndForeColor),R,S);

				R.X+=R.Width;
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.BackColor),R);
				e.Graphics.DrawString(TitleNames[1],TitleStyle.Font,new SolidBrush(TitleStyle.ForeColor),R,S);

				R.X+=R.Width;
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.BackColor),R);
				e.Graphics.DrawString(TitleNames[2],TitleStyle.Font,new SolidBrush(TitleStyle.ForeColor),R,S);

				R.X+=R.Width;
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.BackColor),R);
				e.Graphics.DrawString(TitleNames[3],TitleStyle.Font,new SolidBrush(TitleStyle.ForeColor),R,S);

				R.X+=R.Width;
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.BackColor),R);
				e.Graphics.DrawString(TitleNames[4],TitleStyle.Font,new SolidBrush(TitleStyle.ForeColor),R,S);

				R.X+=R.Width;
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.BackColor),R);
				e.Graphics.DrawString(TitleNames[5],TitleStyle.Font,new SolidBrush(TitleStyle.ForeColor),R,S);

				R.X+=R.Width;
				e.Graphics.FillRectangle(new SolidBrush(TitleStyle.WeekEndBackColor),R);
				e.Graphics.DrawString(TitleNames[6],TitleStyle.WeekEndFont,new SolidBrush(TitleStyle.WeekEndForeColor),R,S);
			}
		}
		
		/// <summary>
		/// Chooses the cell layout from ItemVisible: All draws number, CNDay text and memo,
		/// ShowENCN draws the number over the CNDay text, and any value not tested here draws the
		/// number only.
		/// </summary>
		protected virtual void OnItemPaint(DateTime d,PaintEventArgs e)
		{
			RectangleF R=GetItemRect(d);
            if (ItemVisible == CalendarItemVisible.All)
            {
                DrawAllItem(d, e);
            }
            else if (ItemVisible == CalendarItemVisible.ShowENCN)
            {
                DrawEnCnItem(d, e);
            }
            else if (ItemVisible == CalendarItemVisible.ShowENMemo)
            {
                return;
            }
            else if (ItemVisible == CalendarItemVisible.ShowCNMemo)
            {
                return;
            }
            else
                DrawEnItem(d, e);
		}

		
		protected virtual void OnSelectionChanged()
		{
			if (SelectionChanged!=null)
			{
				SelectionChanged(this,new System.EventArgs());
			}
		}

		/// <summary>
		/// Shares one CancelEventArgs with every handler and returns true when Cancel is false
		/// after they have run, which lets the change go ahead.
		/// </summary>
		protected virtual bool OnBeforeSelectionChange()
		{
			CancelEventArgs ee=new CancelEventArgs(false);
			if (BeforeSelectionChange!=null)
			{
				BeforeSelectionChange(this,ee);
			}
			return !ee.Cancel;
		}

		/// <summary>
		/// Starts from an empty string that a GetItemMemo handler can replace through its ref
		/// parameter, so a cell with no handler gets an empty memo.
		/// </summary>
		protected virtual string OnGetItemMemo(DateTime d)
		{
			string Memo="";
			if (GetItemMemo!=null)
			{
				GetItemMemo(this,d,ref Memo);
			}
			return Memo;	
		}
		/// <summary>
		/// 绘制项，只显示公历日期
		/// </summary>
		/// <param name="Date"  >日期 </param>
		/// <param name="e">要绘制的目标</param>
		private void DrawEnItem(DateTime Date,PaintEventArgs e)
		{
			StringFormat S=new StringFormat();
			S.Alignment=StringAlignment.Center;
			S.LineAlignment=StringAlignment.Center;
			
		
			Color BackColor=ItemStyle.BackColor;
			Color ForeColor=ItemStyle.ForeColor;
			Font _Font=ItemStyle.Font;

			// Style priority runs from the day type, to today, to the selection. Holiday and both
			// weekend types replace the normal style, and every other day type uses the normal
			// style.
			CNDate Ld=new CNDate(Date);
			switch(Ld.DayType)
			{
				case DayType.Holiday:
					BackColor=ItemStyle.HolidayBackColor;
					ForeColor=ItemStyle.HolidayForeColor;
					_Font=ItemStyle.HolidayFont;
					break;
				case DayType.WeekEnd:
				case DayType.WeekEndSolarTerm:
					BackColor=ItemStyle.WeekEndBackColor;
					ForeColor=ItemStyle.WeekEndForeColor;
					_Font=ItemStyle.WeekEndFont;
					break;
				default:
					BackColor=ItemStyle.BackColor;
					ForeColor=ItemStyle.ForeColor;
					_Font=ItemStyle.Font;
					break;
			}

			// Today replaces colors and font, while the selection below replaces only the colors,
			// so a selected today keeps the Today font.
			if (Date==FTodayDate)
			{
				BackColor=ItemStyle.TodayBackColor;
				ForeColor=ItemStyle.TodayForeColor;
				_Font=ItemStyle.TodayFont;
			}
			if(Date==SelectionStart)
			{
				BackColor=SelectionBackColor;
				ForeColor=SelectionForeColor;
			}
			bool DefaultPaint=true;
			if(ItemPaint!=null)
			{
				// The CNDate and memo values are seeded only to satisfy the shared ItemPaint
				// signature; this layout draws neither, so what a handler writes to them is not
				// used.
				Color CNDateBackColor=ForeColor;
				Color CNDateForeColor=ForeColor;
				Color MemoBackColor=ForeColor;
				Color MemoForeColor=ForeColor;
				Font CNDateFont=_Font;
				Font MemoFont=_Font;
				ItemPaint(this, Date, ref BackColor, ref _Font, ref ForeColor,
															ref CNDateBackColor, ref CNDateFont, ref CNDateForeColor,
															ref MemoBackColor, ref MemoFont, ref MemoForeColor,
															ref DefaultPaint, e);
			}
		

			
			if(DefaultPaint) 
			{
				RectangleF R=GetItemRect(Date);
				SizeF size=e.Graphics.MeasureString(Date.Day.ToString(), _Font);
				e.Graphics.FillRectangle(new SolidBrush(BackColor), R);
                // Centers the number on a point 2 pixels below the cell's midpoint, using the
                // StringFormat set to center both ways.
                e.Graphics.DrawString(Date.Day.ToString(), _Font, new SolidBrush(ForeColor), new PointF(R.Left + R.Width / 2, R.Top + R.Height / 2 + 2), S);
			}
		}

		/// <summary>
		/// Draws the day number in the upper part of the cell and the CNDay text from CNDate in the
		/// lower part, after resolving colors and fonts by day type, today, selection and then
		/// ItemPaint.
		/// </summary>
		private void DrawEnCnItem(DateTime Date, PaintEventArgs e)
		{
			StringFormat S=new StringFormat();
			S.Alignment=StringAlignment.Center;
			S.LineAlignment=StringAlignment.Center;

			Color BackColor=ItemStyle.BackColor;
			Color ForeColor=ItemStyle.ForeColor;
			Font _Font=ItemStyle.Font;

			Color CNDateBackColor=ItemStyle.CNDateBackColor;
			Color CNDateForeColor=ItemStyle.CNDateForeColor;
			Font CNDateFont=ItemStyle.CNDateFont;


			float CNDateHeight,CNDayHeight;
			string DayString=Date.Day.ToString();
			string CNDayString=new CNDate(Date).CNDay;
        
            // A holiday also recolors the CNDay text to the holiday fore color. A solar term
            // changes only the CNDay text style, and WeekEndSolarTerm combines the weekend number
            // style with the solar-term CNDay style.
            switch (new CNDate(Date).DayType)
            {
                case DayType.Holiday:
                    BackColor = ItemStyle.HolidayBackColor;
                    ForeColor = ItemStyle.HolidayForeColor;
                    CNDateForeColor = ForeColor;
                    _Font = ItemStyle.HolidayFont;
                    break;
                case DayType.SolarTerm:
                    CNDateBackColor = ItemStyle.SolarTermBackColor;
                    CNDateForeColor = ItemStyle.SolarTermForeColor;
                    CNDateFont = ItemStyle.SolarTermFont;
                    break;
                case DayType.WeekEnd:
                    BackColor = ItemStyle.WeekEndBackColor;
                    ForeColor = ItemStyle.WeekEndForeColor;
                    _Font = ItemStyle.WeekEndFont;
                    break;
                case DayType.WeekEndSolarTerm:
                    BackColor = ItemStyle.WeekEndBackColor;
                    ForeColor = ItemStyle.WeekEndForeColor;
                    _Font = ItemStyle.WeekEndFont;
                    CNDateBackColor = ItemStyle.SolarTermBackColor;
                    CNDateForeColor = ItemStyle.SolarTermForeColor;
                    CNDateFont = ItemStyle.SolarTermFont;
                    break;
                default:
                    BackColor = ItemStyle.BackColor;
                    ForeColor = ItemStyle.ForeColor;
                    _Font = ItemStyle.Font;
                    break;
            }
			
			// Today and selection force both text lines to one shared back and fore color,
			// replacing any solar-term colors chosen above.
			if (Date==FTodayDate)
			{
				BackColor=ItemStyle.TodayBackColor;
				CNDateBackColor=BackColor;
				ForeColor=ItemStyle.TodayForeColor;
				CNDateForeColor=ForeColor;
			}

            if (Date == SelectionStart)

            {
                BackColor = SelectionBackColor;
                CNDateBackColor = BackColor;
                ForeColor = SelectionForeColor;
                CNDateForeColor = ForeColor;

            }

            bool DefaultPaint = true;
            if (ItemPaint != null)
            {
                Color MemoBackColor = ForeColor;
                Color MemoForeColor = ForeColor;
                Font MemoFont = _Font;
                ItemPaint(this, Date, ref BackColor, ref _Font, ref ForeColor,
                        ref CNDateBackColor, ref CNDateFont, ref CNDateForeColor,
                        ref MemoBackColor, ref MemoFont, ref MemoForeColor,
                        ref DefaultPaint, e);
            }


            if (DefaultPaint)
            {
                RectangleF R = GetItemRect(Date);
                // Divides the cell height in proportion to the two measured text heights, minus 2.
                // Example: cell height 40, number height 16 and CNDay height 14 give 40*16/30-2 =
                // 19.33 for the number part and 20.67 for the CNDay part.
                CNDateHeight = R.Height * e.Graphics.MeasureString(DayString, _Font).Height / (e.Graphics.MeasureString(DayString, _Font).Height + e.Graphics.MeasureString(CNDayString, CNDateFont).Height) - 2;
                CNDayHeight = R.Height - CNDateHeight;
                RectangleF Rday = new RectangleF(R.X, R.Y, R.Width, CNDateHeight);
                RectangleF RCNDay = new RectangleF(R.X, R.Y + CNDateHeight, R.Width, CNDayHeight);
                //数字
                e.Graphics.FillRectangle(new SolidBrush(BackColor), Rday);
                e.Graphics.DrawString(DayString, _Font, new SolidBrush(ForeColor), new PointF(Rday.Left + Rday.Width / 2, Rday.Top + Rday.Height / 2 + 2), S);
                //农历
                e.Graphics.FillRectangle(new SolidBrush(BackColor), RCNDay);
                e.Graphics.DrawString(CNDayString, CNDateFont, new SolidBrush(CNDateForeColor), new PointF(RCNDay.Left + RCNDay.Width / 2, RCNDay.Top + RCNDay.Height / 2 + 2), S);

            }
		}

		/// <summary>
		/// Lays out the number and CNDay text side by side on one line and the memo from
		/// OnGetItemMemo below them, filling the rest of the cell.
		/// </summary>
		private void DrawAllItem(DateTime Date,PaintEventArgs e)
		{
			string DayString=Date.Day.ToString();
			string CNDayString=new CNDate(Date).CNDay;
			string MemoString=OnGetItemMemo(Date);

			StringFormat S=new StringFormat();
			S.Alignment=StringAlignment.Near;

			Color BackColor=ItemStyle.BackColor;
			Color ForeColor=ItemStyle.ForeColor;
			Font _Font=ItemStyle.Font;

			Color CNDateBackColor=ItemStyle.CNDateBackColor;
			Color CNDateForeColor=ItemStyle.CNDateForeColor;
			Font CNDateFont=ItemStyle.CNDateFont;

			Color MemoBackColor=ItemStyle.MemoBackColor;
			Color MemoForeColor=ItemStyle.MemoForeColor;
			Font MemoFont=ItemStyle.MemoFont;

            switch (new CNDate(Date).DayType)
            {
                case DayType.Holiday:
                    BackColor = ItemStyle.HolidayBackColor;
                    ForeColor = ItemStyle.HolidayForeColor;
                    CNDateForeColor = ForeColor;
                    _Font = ItemStyle.HolidayFont;
                    break;
                case DayType.SolarTerm:
                    CNDateBackColor = ItemStyle.SolarTermBackColor;
                    CNDateForeColor = ItemStyle.SolarTermForeColor;
                    CNDateFont = ItemStyle.SolarTermFont;
                    break;
                case DayType.WeekEnd:
                    BackColor = ItemStyle.WeekEndBackColor;
                    ForeColor = ItemStyle.WeekEndForeColor;
                    _Font = ItemStyle.WeekEndFont;
                    break;
                case DayType.WeekEndSolarTerm:
                    BackColor = ItemStyle.WeekEndBackColor;
                    ForeColor = ItemStyle.WeekEndForeColor;
                    _Font = ItemStyle.WeekEndFont;
                    CNDateBackColor = ItemStyle.SolarTermBackColor;
                    CNDateForeColor = ItemStyle.SolarTermForeColor;
                    CNDateFont = ItemStyle.SolarTermFont;
                    break;
                default:
                    BackColor = ItemStyle.BackColor;
                    ForeColor = ItemStyle.ForeColor;
                    _Font = ItemStyle.Font;
                    break;

            }
		
			// Here ItemPaint runs before the today and selection overrides, so on today's cell and
			// on the selected cell the colors the handler sets are replaced, while its fonts and
			// DefaultPaint still apply.
			bool DefaultPaint=true;
            if (ItemPaint != null)
            {
                ItemPaint(this, Date, ref BackColor, ref _Font, ref ForeColor,
                        ref CNDateBackColor, ref CNDateFont, ref CNDateForeColor, ref MemoBackColor,
                        ref MemoFont, ref MemoForeColor, ref DefaultPaint, e);
            }
			
			if (Date==FTodayDate)
			{
				BackColor=ItemStyle.TodayBackColor;
				CNDateBackColor=BackColor;
				MemoBackColor=BackColor;
				ForeColor=ItemStyle.TodayForeColor;
				CNDateForeColor=ForeColor;
				MemoForeColor=ForeColor;
			}

            if (Date == SelectionStart)

            {
                BackColor = SelectionBackColor;
                CNDateBackColor = BackColor;
                MemoBackColor = BackColor;
                ForeColor = SelectionForeColor;
                CNDateForeColor = ForeColor;
                MemoForeColor = ForeColor;

            }

			if(DefaultPaint) 
			{
				RectangleF Rmonth =GetItemRect(Date);
				// The top line is as tall as the measured day number plus 1 pixel, and the memo
				// gets whatever height remains in the cell.
				float ItemHeight=e.Graphics.MeasureString(DayString,_Font).Height+1;
				float MemoHeight=Rmonth.Height-ItemHeight;
				float DayWidth=e.Graphics.MeasureString(DayString,_Font).Width;
				float CNDayWidth=e.Graphics.MeasureString(CNDayString,CNDateFont).Width;
				// The number's box spans its own width plus half the leftover space, and the
				// number is right-aligned in it while the CNDay text is left-aligned in the rest,
				// so the two meet near the middle. Example: cell width 60, number width 12 and
				// CNDay width 24 give boxes 24 and 36 wide.
				RectangleF Rday=new RectangleF(Rmonth.X,Rmonth.Y,DayWidth+(Rmonth.Width-DayWidth-CNDayWidth)/2,ItemHeight);
                RectangleF RCNDay = new RectangleF(Rmonth.X + Rday.Width, Rmonth.Y, Rmonth.Width - Rday.Width, ItemHeight);
                RectangleF RMemo = new RectangleF(Rmonth.X, Rmonth.Y + ItemHeight, Rmonth.Width, MemoHeight);

                //数字
                S.Alignment = StringAlignment.Far;
                e.Graphics.FillRectangle(new SolidBrush(BackColor), Rday);
                e.Graphics.DrawString(DayString, _Font, new SolidBrush(ForeColor), Rday, S);
                //农历
                S.Alignment = StringAlignment.Near;
                e.Graphics.FillRectangle(new SolidBrush(BackColor), RCNDay);
                e.Graphics.DrawString(CNDayString, CNDateFont, new SolidBrush(CNDateForeColor), RCNDay, S);
                //备注
                S.LineAlignment = StringAlignment.Near;
                // LineLimit shows only lines that fit completely in the memo box, and a trimmed
                // memo ends with an ellipsis.
                S.Trimming = StringTrimming.EllipsisPath;
                S.FormatFlags = StringFormatFlags.LineLimit;
                e.Graphics.FillRectangle(new SolidBrush(MemoBackColor), RMemo);
                e.Graphics.DrawString(MemoString, MemoFont, new SolidBrush(MemoForeColor), RMemo, S);
			}
		}
		
		/// <summary>
		/// Finds a day's cell from its weekday column and its week row in the month of
		/// SelectionStart, so d must lie in that month for the row to be right.
		/// </summary>
		private RectangleF GetItemRect(DateTime d)
		{
			// The grid has 7 columns and 6 rows below the header. Example: 280x200 with a 40-pixel
			// header gives cells 40 wide and (200-40-2)/6 = 26.33 high.
			RectangleF R=new RectangleF(0,TitleHeight,(float)Width/7,(float)(Height-TitleHeight-2)/6);
			int monthLeng=(int)new DateTime(SelectionStart.Year,SelectionStart.Month,1).DayOfWeek;
            R.X = (int)d.DayOfWeek * R.Width;
			// The row counts days from the grid's first Sunday. If the month starts on a Wednesday
			// (offset 3), day 4 gives (4+3-1)/7 = 0, the top row in the Saturday column, and day 5
			// gives (5+3-1)/7 = 1, the second row.
			R.Y=(d.Day+monthLeng-1)/7*R.Height+TitleHeight;

			return R;
		}
		
		/// <summary>
		/// 强制刷新缓冲区
		/// </summary>
		public void RefreshPaintImage()
		{
			// Bitmap cannot be created with a zero size, so a collapsed control keeps its old
			// image and is not invalidated.
			if(Width>0 && Height>0) 
			{
				// The previous bitmap is disposed before it is replaced, because it holds an
				// unmanaged image.
				if(FPaintImage!=null)
					FPaintImage.Dispose();
				FPaintImage=new Bitmap(Width,Height);
				Graphics g=Graphics.FromImage(FPaintImage);
				g.Clear(BackColor);
				g.TextRenderingHint=System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                if (InfoTitleStyle.Visible)
                    OnInfoTitlePaint(new PaintEventArgs(g, new Rectangle(0, 0, Width, InfoTitleStyle.Height)));
                // The weekday header sits directly under the info strip when that strip is
                // visible, and at the top of the control otherwise.
                OnTitlePaint(new PaintEventArgs(g, new Rectangle(0, TitleHeight - TitleStyle.Height, Width, TitleStyle.Height)));
				Rectangle R=new Rectangle(0,TitleHeight,Width,Height-TitleHeight-3);
				// Only days of the selected month are drawn; the grid cells before the first day
				// and after the last day keep the background color from Clear.
				for(int i=1;i<=System.DateTime.DaysInMonth(SelectionStart.Year,SelectionStart.Month);i++)
				{
					OnItemPaint(new DateTime(SelectionStart.Year,SelectionStart.Month,i),new PaintEventArgs(g,R));
				}
				// The border is drawn after all the cells so that it appears on top of any cell
				// fill along the edges.
				g.DrawRectangle(new Pen(BorderColor),0,0,Width-1,Height-1); 
				g.Dispose();
				// The finished bitmap reaches the screen through the paint that Invalidate
				// schedules.
				Invalidate();
			}
		}
		/// <summary>
		/// 获取一个指定坐标的测试信息
		/// </summary>
		/// <param name="point">要测试的坐标</param>
		/// <returns>测试信息</returns>
		public HitTestInfo  HitTest (Point point)
		{
			return this.HitTest(point.X,point.Y);

		}
		/// <summary>
		/// 获取一个指定坐标的测试信息
		/// </summary>
		/// <param name="x">X坐标</param>
		/// <param name="y">Y坐标</param>
		/// <returns></returns>
		public HitTestInfo  HitTest (int x, int y)
		{
			// Only the top TitleStyle.Height pixels count as the title. X is tested against Width
			// inclusively.
			if (x>=0 && x<=Width &&  y>=0 &&  y<= TitleStyle.Height)
				return new HitTestInfo(new Point(x,y),HitArea.TitleBackground);
		
			// Uses GetItemRect, the same geometry the drawing code uses, so a hit always matches
			// the cell drawn at that point; the first cell containing the point wins.
			for(int i=1;i<=System.DateTime.DaysInMonth(SelectionStart.Year,SelectionStart.Month);i++)
                    {
                        if (GetItemRect(new DateTime(SelectionStart.Year, SelectionStart.Month, i)).Contains(x, y))
                        {
                            //获取到当前的位置
                        return new HitTestInfo(new Point(x,y),HitArea.Date,new DateTime(SelectionStart.Year,SelectionStart.Month,i));
                        }
                    }
            // Any point that is neither in that title band nor in a day cell of the selected month
            // is reported as CalendarBackground, with Time left at its default.
            return new HitTestInfo(new Point(x, y), HitArea.CalendarBackground);
		}


	}
}
