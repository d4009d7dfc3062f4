/*
 * Describes the look of a calendar's title row (background and text colors, font and height, with
 * separate weekend colors and font) and lets the Windows Forms designer edit and persist it. The
 * converter reports no text conversion. It shows the seven properties as child entries in the
 * order of PropertyNames, and it builds a new style from edited values through CreateInstance. For
 * generated code it returns an InstanceDescriptor that names the seven-argument constructor.
 * PropertyNames, that constructor's parameter order and the descriptor's argument list must stay
 * in the same order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Collections;
namespace P.Windows.Forms
{
    /// <summary>
    /// The attribute makes the designer and TypeDescriptor use CalendarTitleStyleConverter for this
    /// type instead of the default converter.
    /// </summary>
    [TypeConverter(typeof(CalendarTitleStyleConverter))]
    [Serializable]
    public class CalendarTitleStyle :MarshalByRefObject
    {
        /// <summary>
        /// Backing fields are set only by the constructors and the property setters, with no
        /// validation; the parameterless constructor leaves Fonts null, Colors empty and Height
        /// zero.
        /// </summary>
        private Font FFont;
        private Color FBackColor;
        private Color FForeColor;
        private Color FWeekEndBackColor;
        private Color FWeekEndForeColor;
        private Font FWeekEndFont;
        private int FHeight;
        public CalendarTitleStyle()
        {
        }
        /// <summary>
        /// The parameters come in the order BackColor, Font, ForeColor, WeekEndBackColor,
        /// WeekEndFont, WeekEndForeColor, Height, which matches PropertyNames indices 0 to 6 and
        /// the argument list built in ConvertTo.
        /// </summary>
        public CalendarTitleStyle(Color bc,Font f,Color fc,Color wbc,Font wf,Color wfc,int AHeight)
        {
            FBackColor = bc;
            FFont = f;
            FForeColor = fc;
            FWeekEndBackColor = wbc;
            FWeekEndFont = wf;
            FWeekEndForeColor = wfc;
            FHeight = AHeight;
        }

        /// <summary>
        /// NotifyParentProperty makes the property grid treat a change here as a change of the
        /// owning property, so the parent entry refreshes.
        /// </summary>
        [Description("标题栏上的高度")]
        [NotifyParentProperty(true)]
        public int Height
        {
            get
            {
                return FHeight;
            }
            set
            {
                FHeight = value;
            }
        }

        [NotifyParentProperty(true)]
        public Font Font
        {
            get
            {
                return FFont;
            }
            set
            {
                FFont = value;
            }
        }

        [NotifyParentProperty(true)]
        public Color BackColor
        {
            get
            {
                return FBackColor;
            }
            set
            {
                FBackColor = value;
            }
        }

        [NotifyParentProperty(true)]
        public Color ForeColor
        {
            get
            {
                return FForeColor;
            }
            set
            {
                FForeColor = value;
            }
        }

        [NotifyParentProperty(true)]
        public Font WeekEndFont
        {
            get
            {
                return FWeekEndFont;
            }
            set
            {
                FWeekEndFont = value;
            }
        }

        [NotifyParentProperty(true)]
        public Color WeekEndBackColor
        {
            get
            {
                return FWeekEndBackColor;
            }
            set
            {
                FWeekEndBackColor = value;
            }
        }

        [NotifyParentProperty(true)]
        public Color WeekEndForeColor
        {
            get
            {
                return FWeekEndForeColor;
            }
            set
            {
                FWeekEndForeColor = value;
            }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public static CalendarTitleStyle Parse(string source)
        {
            return new CalendarTitleStyle();
        }
        /// <summary>
        /// The index order is what CreateInstance uses to match each dictionary entry to a
        /// constructor argument, and GetProperties sorts the grid entries by it.
        /// </summary>
        public static readonly string[] PropertyNames = new String[] 
			{"BackColor","Font","ForeColor","WeekEndBackColor","WeekEndFont","WeekEndForeColor","Height"};
    }

    public class CalendarTitleStyleConverter : TypeConverter
    {

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Checked before falling back to base, so string input is reported as unsupported
            // regardless of what the base converter would allow.
            if ( sourceType == typeof(string))
                return false;
            return base.CanConvertFrom (context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if ( destinationType == typeof(string))
                return false;
            else if (destinationType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo (context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value)
        {
            // A string value is handed to CalendarTitleStyle.Parse; any other type goes to the
            // base converter.
            if (value is string)
            {
                return CalendarTitleStyle.Parse(value as string);
            }
            return base.ConvertFrom (context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if ( destinationType == typeof(string))
            {
                // The cast throws InvalidCastException if value is not a CalendarTitleStyle.
                CalendarTitleStyle m = (CalendarTitleStyle)value;
                return m.ToString();
            }
            else if ( destinationType == typeof(InstanceDescriptor))
            {
                CalendarTitleStyle m = (CalendarTitleStyle)value;
                // The Type array must match the constructor's signature exactly; otherwise
                // GetConstructor returns null and the descriptor has no constructor.
                ConstructorInfo ci = typeof(CalendarTitleStyle).GetConstructor(
                    new Type[]{typeof(Color),typeof(Font),typeof(Color),typeof(Color),typeof(Font),typeof(Color),typeof(int)});
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
                    ci,new object[]{m.BackColor,m.Font,m.ForeColor,m.WeekEndBackColor,m.WeekEndFont,m.WeekEndForeColor,m.Height});
            }
            return base.ConvertTo (context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning true tells the property grid to replace the whole object through
        /// CreateInstance after a child property is edited, rather than only setting that property.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override object CreateInstance(ITypeDescriptorContext context,IDictionary propertyValues)
        {
            // Each entry is looked up by name and cast; a missing Color or int entry makes the
            // unboxing throw, while a missing Font entry passes through as null.
            return new CalendarTitleStyle(
                (Color)propertyValues[CalendarTitleStyle.PropertyNames[0]],
                (Font)propertyValues[CalendarTitleStyle.PropertyNames[1]],
                (Color)propertyValues[CalendarTitleStyle.PropertyNames[2]],
                (Color)propertyValues[CalendarTitleStyle.PropertyNames[3]],
                (Font)propertyValues[CalendarTitleStyle.PropertyNames[4]],
                (Color)propertyValues[CalendarTitleStyle.PropertyNames[5]],
                (int)propertyValues[CalendarTitleStyle.PropertyNames[6]]);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value,Attribute[] attributes)
        {
            PropertyDescriptorCollection psd = TypeDescriptor.GetProperties(value , attributes);
            // Sort puts the named properties first, in PropertyNames order, instead of
            // alphabetical order.
            return psd.Sort(CalendarTitleStyle.PropertyNames);
        }
    }
}
