/*
 * Describes a calendar title bar's look (font, colors, visibility, info text and height) as a
 * designer-editable object. Its converter lets the property grid expand it into sub-properties and
 * rebuild it when one changes, and lets the designer write it back to code as a call to the
 * six-argument constructor. PropertyNames ties these together: its order sets the grid order and
 * decides which dictionary entry CreateInstance passes as each constructor argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Security.Permissions;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace P.Windows.Forms
{
	[Serializable]
	[TypeConverter(typeof(CalendarInfoTitleStyleConverter))]
	public class CalendarInfoTitleStyle: System.MarshalByRefObject
	{
		private Font FFont;
		private Color FBackColor;
		private Color FForeColor;
		private bool FVisible;
		private string FInfoText;
		private int FHeight;

		public CalendarInfoTitleStyle()
		{ 
		}

		/// <summary>
		/// Parameter order here must stay in step with PropertyNames and with the type list the
		/// converter uses to look this constructor up by exact signature.
		/// </summary>
		public CalendarInfoTitleStyle(Color bc, Font f, Color fc, bool v, string AInfoText, int AHeight)
		{ 
			FBackColor = bc;
			FFont = f;
			FForeColor = fc;
			FInfoText = AInfoText;
			FVisible = v;
			FHeight = AHeight;
		}

		/// <summary>
		/// NotifyParentProperty makes an edit to this sub-property mark the owning property as
		/// changed, so the designer refreshes and reserializes the parent.
		/// </summary>
		[Description("标题栏上的高度"),NotifyParentProperty(true)]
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
		[DefaultValue("yyyy年MM月")]		
		public string InfoText
		{
			get
			{
				return FInfoText;
			}
			set
			{
				FInfoText = value;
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

		[DefaultValue(true), NotifyParentProperty(true)]
		public bool Visible
		{ 
			get 
			{ 
				return FVisible;
			}
			set 
			{
				FVisible = value;
			}
		}

		/// <summary>
		/// Calls the base implementation, which yields the type name rather than any of the style
		/// values.
		/// </summary>
		public override string ToString()
		{
			return base.ToString ();
		}

		/// <summary>
		/// Ignores source and returns a fresh instance built by the parameterless constructor.
		/// </summary>
		public static CalendarInfoTitleStyle Parse(string source)
		{
			return new CalendarInfoTitleStyle();
		}

		/// <summary>
		/// Entries 0 to 5 match constructor parameter order; reordering or renaming them changes
		/// which dictionary value CreateInstance casts into each argument.
		/// </summary>
		public static readonly string[] PropertyNames = new string[] 
			{
				"BackColor",
				"Font",
				"ForeColor",
				"Visible",
				"InfoText",
				"Height"
			};
	}

	public class CalendarInfoTitleStyleConverter : TypeConverter
	{
		//能否转换其它类型,带入的类型是否为String类型，则返回false 
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{ 
			if (sourceType == typeof(string)) 
				return false; 
			return base.CanConvertFrom (context, sourceType); 
		} 

		//某类型是否可以转换为其它类型,String类型不可以转换 
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{ 
			if (destinationType == typeof(string)) 
				return false; 
			// Reporting InstanceDescriptor support is what lets designer code generation ask
			// ConvertTo for a constructor call.
			if (destinationType == typeof(InstanceDescriptor)) 
				return true; 
			return base.CanConvertTo (context, destinationType); 
		} 

		//字符转换为CalendarInfoTitleStyle类型
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{ 
			if (value is string) 
			{ 
				return CalendarInfoTitleStyle.Parse((string) value); 
			} 
			return base.ConvertFrom (context, culture, value); 
		} 

		//CalendarInfoTitleStyle类型转换为string类型 
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{ 
			if (destinationType == typeof(string)) 
			{ 
				CalendarInfoTitleStyle instance = (CalendarInfoTitleStyle) value; 
				return instance.ToString (); 
			} 
			if (destinationType == typeof(InstanceDescriptor)) 
			{ 
				CalendarInfoTitleStyle instance = (CalendarInfoTitleStyle) value; 
				// Looks up the constructor taking (Color, Font, Color, bool, string, int);
				// GetConstructor returns null if that signature no longer exists. The descriptor
				// then supplies the current property values in the same order.
				ConstructorInfo ci = typeof (CalendarInfoTitleStyle).GetConstructor (
					new Type[] 
					{ 
						typeof(Color),   
						typeof(Font),typeof(Color), 
						typeof(bool), 
						typeof(string), 
						typeof(int) 
					}); 
				return new InstanceDescriptor (ci, new object[] 
					{ 
						instance.BackColor, 
						instance.Font, 
						instance.ForeColor,
						instance.Visible, 
						instance.InfoText,
						instance.Height
					}); 
			} 

			return base.ConvertTo (context, culture, value, destinationType); 
		} 

		// 能否创建带属性的实例
		public override bool GetCreateInstanceSupported(ITypeDescriptorContext context) 
		{ 
			// Returning true makes the property grid call CreateInstance with all current
			// sub-property values whenever one is edited, replacing the whole object.
			return true; 
		} 

		//创建带属性的实例 
		public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues) 
		{ 
			return new CalendarInfoTitleStyle ( 
				(Color) propertyValues[CalendarInfoTitleStyle.PropertyNames[0]],
				(Font) propertyValues[CalendarInfoTitleStyle.PropertyNames[1]], 
				(Color) propertyValues[CalendarInfoTitleStyle.PropertyNames[2]], 
				(bool) propertyValues[CalendarInfoTitleStyle.PropertyNames[3]],
				(string) propertyValues[CalendarInfoTitleStyle.PropertyNames[4]],
				(int) propertyValues[CalendarInfoTitleStyle.PropertyNames[5]]
				); 
		} 

		//某类型能否以属性的方式展开 
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) 
		{ 
			return true; 
		} 

		//对某一类型创建属性 
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) 
		{ 
			// Sorting with a name array orders the listed properties by that array, so the grid
			// shows them in PropertyNames order.
			PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties (value, attributes); 
			return pdc.Sort(CalendarInfoTitleStyle.PropertyNames); 
		} 
	}
}
