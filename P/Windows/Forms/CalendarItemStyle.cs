/*
 * Holds a font, a back color and a fore color for each of seven groups of calendar items, 21
 * values in all, and supplies a TypeConverter so the Windows Forms designer can show the style as
 * expandable sub-properties and write it to code. Code serialization goes through ConvertTo, which
 * yields an InstanceDescriptor that calls the 21-argument constructor. Edits in the property grid
 * go through CreateInstance, which rebuilds a style from a dictionary keyed by PropertyNames.
 * Conversion to and from plain text is refused. The constructor parameters, PropertyNames and both
 * arrays in ConvertTo must list the values in one order.
 */
namespace P.Windows.Forms
{
    using System;
    using System.Web.UI;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Routes designer conversion, property listing and re-creation of this class through
    /// CalendarItemStyleConverter below.
    /// </summary>
    [
        Serializable(),
        TypeConverter(typeof(CalendarItemStyleConverter))
        ]
    public class CalendarItemStyle : MarshalByRefObject
    {
        /// <summary>
        /// Backing fields, three per item group (font, back color, fore color); the properties
        /// below read and write them with no checks, so a null Font is stored as given.
        /// </summary>
        private Font FFont;
        private Color FBackColor;
        private Color FForeColor;
        private Color FWeekEndBackColor;
        private Color FWeekEndForeColor;
        private Font FWeekEndFont;
        private Color FSolarTermBackColor;
        private Color FSolarTermForeColor;
        private Font FSolarTermFont;
        private Color FHolidayBackColor;
        private Color FHolidayForeColor;
        private Font FHolidayFont;
        private Color FMemoBackColor;
        private Color FMemoForeColor;
        private Font FMemoFont;
        private Color FCNDateBackColor;
        private Color FCNDateForeColor;
        private Font FCNDateFont;
        private Color FTodayBackColor;
        private Color FTodayForeColor;
        private Font FTodayFont;

        /// <summary>
        /// Property names in constructor parameter order. CreateInstance uses each position as a
        /// dictionary key and GetProperties uses the list as the display order, so index n must
        /// name the property that feeds constructor parameter n; e.g. index 6 is HolidayBackColor
        /// for parameter hbc.
        /// </summary>
        public static readonly string[] PropertyNames = new string[]
                                                            {
                                                                "BackColor", "Font", "ForeColor", "WeekEndBackColor",
                                                                "WeekEndFont", "WeekEndForeColor", "HolidayBackColor",
                                                                "HolidayFont",
                                                                "HolidayForeColor", "SolarTermBackColor",
                                                                "SolarTermFont",
                                                                "SolarTermForeColor", "MemoBackColor", "MemoFont",
                                                                "MemoForeColor", "CNDateBackColor", "CNDateFont",
                                                                "CNDateForeColor", "TodayBackColor", "TodayFont",
                                                                "TodayForeColor"
                                                            };

        /// <summary>
        /// Arguments come as back color, font, fore color per group, with the groups in the order
        /// base, weekend, holiday, solar term, memo, CNDate, today; the assignments below run in a
        /// different order, but each parameter still reaches its own field.
        /// </summary>
        public CalendarItemStyle(Color bc, Font f, Color fc, Color wbc, Font wf, Color wfc, Color hbc, Font hf,
                                 Color hfc, Color sbc, Font sf, Color sfc, Color mbc, Font mf, Color mfc, Color cbc,
                                 Font cf, Color cfc, Color tbc, Font tf, Color tfc)
        {
            FBackColor = bc;
            FFont = f;
            FForeColor = fc;
            FWeekEndBackColor = wbc;
            FWeekEndFont = wf;
            FWeekEndForeColor = wfc;
            FSolarTermBackColor = sbc;
            FSolarTermFont = sf;
            FSolarTermForeColor = sfc;
            FHolidayBackColor = hbc;
            FHolidayFont = hf;
            FHolidayForeColor = hfc;
            FMemoBackColor = mbc;
            FMemoFont = mf;
            FMemoForeColor = mfc;
            FCNDateBackColor = cbc;
            FCNDateFont = cf;
            FCNDateForeColor = cfc;
            FTodayBackColor = tbc;
            FTodayFont = tf;
            FTodayForeColor = tfc;
        }

        /// <summary>
        /// NotifyParentProperty tells the designer that changing this sub-property changes the
        /// value of the property holding the style, so the parent is refreshed; every property
        /// below carries the same attribute for the same reason.
        /// </summary>
        [NotifyParentProperty(true)]
        public Font Font
        {
            get { return FFont; }
            set { FFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color BackColor
        {
            get { return FBackColor; }
            set { FBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color ForeColor
        {
            get { return FForeColor; }
            set { FForeColor = value; }
        }

        [NotifyParentProperty(true)]
        public Font WeekEndFont
        {
            get { return FWeekEndFont; }
            set { FWeekEndFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color WeekEndBackColor
        {
            get { return FWeekEndBackColor; }
            set { FWeekEndBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color WeekEndForeColor
        {
            get { return FWeekEndForeColor; }
            set { FWeekEndForeColor = value; }
        }

        [NotifyParentProperty(true)]
        public Font SolarTermFont
        {
            get { return FSolarTermFont; }
            set { FSolarTermFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color SolarTermBackColor
        {
            get { return FSolarTermBackColor; }
            set { FSolarTermBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color SolarTermForeColor
        {
            get { return FSolarTermForeColor; }
            set { FSolarTermForeColor = value; }
        }

        [NotifyParentProperty(true)]
        public Font HolidayFont
        {
            get { return FHolidayFont; }
            set { FHolidayFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color HolidayBackColor
        {
            get { return FHolidayBackColor; }
            set { FHolidayBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color HolidayForeColor
        {
            get { return FHolidayForeColor; }
            set { FHolidayForeColor = value; }
        }

        [NotifyParentProperty(true)]
        public Font MemoFont
        {
            get { return FMemoFont; }
            set { FMemoFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color MemoBackColor
        {
            get { return FMemoBackColor; }
            set { FMemoBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color MemoForeColor
        {
            get { return FMemoForeColor; }
            set { FMemoForeColor = value; }
        }

        [NotifyParentProperty(true)]
        public Font CNDateFont
        {
            get { return FCNDateFont; }
            set { FCNDateFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color CNDateBackColor
        {
            get { return FCNDateBackColor; }
            set { FCNDateBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color CNDateForeColor
        {
            get { return FCNDateForeColor; }
            set { FCNDateForeColor = value; }
        }

        [NotifyParentProperty(true)]
        public Font TodayFont
        {
            get { return FTodayFont; }
            set { FTodayFont = value; }
        }

        [NotifyParentProperty(true)]
        public Color TodayBackColor
        {
            get { return FTodayBackColor; }
            set { FTodayBackColor = value; }
        }

        [NotifyParentProperty(true)]
        public Color TodayForeColor
        {
            get { return FTodayForeColor; }
            set { FTodayForeColor = value; }
        }

        /// <summary>
        /// Returns object's default text, the full type name, which is also what ConvertTo gives
        /// for a string destination.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Always throws, so text can never become a style; ConvertFrom reaches here for any string
        /// value.
        /// </summary>
        public static CalendarItemStyle Parse(string source)
        {
            throw new Exception("error");
        }
    }

    /// <summary>
    /// Designer converter for CalendarItemStyle: it offers code serialization through
    /// InstanceDescriptor, re-creation through CreateInstance and an ordered property list, and it
    /// declines string conversion.
    /// </summary>
    public class CalendarItemStyleConverter : TypeConverter
    {
        /// <summary>
        /// Reporting false for string keeps callers such as the property grid from offering text
        /// entry, which could only end in Parse throwing; other source types fall to the base
        /// rules.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return false;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// String is refused for the same reason; InstanceDescriptor is accepted so the designer's
        /// code serializer can ask ConvertTo for a constructor call.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
                return false;

            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            // A string still reaches Parse and throws if a caller converts without checking
            // CanConvertFrom first.
            if (value is string)
            {
                return CalendarItemStyle.Parse(value as string);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value,
                                         Type destinationType)
        {
            // Handled even though CanConvertTo refuses string; the cast throws
            // InvalidCastException if value is of another type.
            if (destinationType == typeof(string))
            {
                CalendarItemStyle i = (CalendarItemStyle)value;
                return i.ToString();
            }

            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                CalendarItemStyle i = (CalendarItemStyle)value;
                // The type array must match the 21-argument constructor exactly, Color, Font and
                // Color repeated for each of the seven groups; if the signature changes and this
                // array is not updated, GetConstructor returns null.
                System.Reflection.ConstructorInfo ci = typeof(CalendarItemStyle).GetConstructor(
                                                                                                new Type[]
                                                                                                    {
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Color),
                                                                                                        typeof (global::System.Drawing.Font),
                                                                                                        typeof (global::System.Drawing.Color)
                                                                                                    }
                                                                                                );
                // Values go in constructor parameter order, so the emitted call rebuilds an equal
                // style; e.g. objs[9] is SolarTermBackColor because sbc is the tenth parameter.
                object[] objs = new object[21];
                objs[0] = i.BackColor;
                objs[1] = i.Font;
                objs[2] = i.ForeColor;
                objs[3] = i.WeekEndBackColor;
                objs[4] = i.WeekEndFont;
                objs[5] = i.WeekEndForeColor;
                objs[6] = i.HolidayBackColor;
                objs[7] = i.HolidayFont;
                objs[8] = i.HolidayForeColor;
                objs[9] = i.SolarTermBackColor;
                objs[10] = i.SolarTermFont;
                objs[11] = i.SolarTermForeColor;
                objs[12] = i.MemoBackColor;
                objs[13] = i.MemoFont;
                objs[14] = i.MemoForeColor;
                objs[15] = i.CNDateBackColor;
                objs[16] = i.CNDateFont;
                objs[17] = i.CNDateForeColor;
                objs[18] = i.TodayBackColor;
                objs[19] = i.TodayFont;
                objs[20] = i.TodayForeColor;
                // The two-argument InstanceDescriptor constructor marks the description as
                // complete, so the serializer emits only this constructor call and no separate
                // property assignments.
                return
                    new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci,
                                                                                      objs
                    );
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning true makes the property grid build a new style through CreateInstance whenever
        /// a sub-property is edited, instead of setting that property on the existing object.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Reads each value from the dictionary by its PropertyNames entry and casts it to the
        /// constructor's parameter type at that position; a missing or null Color entry makes its
        /// unboxing cast throw, while a null Font passes through as null.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            return new CalendarItemStyle(
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[0]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[1]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[2]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[3]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[4]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[5]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[6]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[7]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[8]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[9]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[10]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[11]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[12]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[13]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[14]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[15]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[16]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[17]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[18]],
                (global::System.Drawing.Font)propertyValues[CalendarItemStyle.PropertyNames[19]],
                (global::System.Drawing.Color)propertyValues[CalendarItemStyle.PropertyNames[20]]
                );
        }

        /// <summary>
        /// Returning true lets the grid expand the style into the sub-properties that GetProperties
        /// supplies.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Collects the properties that TypeDescriptor finds on the value under the given attribute
        /// filter, then returns them sorted into PropertyNames order: base, weekend, holiday, solar
        /// term, memo, CNDate, today.
        /// </summary>
        public override System.ComponentModel.PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value,
                                                                 Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = System.ComponentModel.TypeDescriptor.GetProperties(value, attributes);
            return pdc.Sort(CalendarItemStyle.PropertyNames);
        }
    }
}
