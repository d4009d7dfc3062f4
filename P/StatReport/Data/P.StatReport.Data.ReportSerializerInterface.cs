/*
 * Holds report layout settings as public fields and converts them to and from an XML string with
 * XmlSerializer, so passing the output of ToXML to FromXML rebuilds the same field values.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using P.Windows.Forms;

namespace P.StatReport.Data
{
	/// <summary>
	/// Adds nothing to TypeConverter, so it behaves like the base converter.
	/// </summary>
	public class TitleConverter : TypeConverter
	{
		public TitleConverter()
		{
		}
	}

	[Serializable]
		public class ReportSerializerInterface
		{
#region Data
			public int FixColumn;
			
			public float TitleHeight;
			public float TitleIncludeHeight;
			public float TitleRowHeight;
			public string TitleRowHeightDetail;
			public NodeCollection TitleTitleNodes;
			public NodeCollection TitleIncludeNodes;

			public ColumnCollection TitleColumns;

#endregion

#region Static Helpers

			/// <summary>
			/// Reads the whole string as one XML document; the as cast gives null rather than
			/// throwing if the root object is not this type.
			/// </summary>
			public static ReportSerializerInterface FromXML(string AString)
			{
				StringReader XMLStream = new StringReader(AString); 
				XmlSerializer Serializer = new XmlSerializer(typeof(ReportSerializerInterface)); 
				object o = Serializer.Deserialize(XMLStream);
				return o as ReportSerializerInterface;
			}

			public string ToXML()
			{
				StringWriter XMLStream = new StringWriter(); 
				XmlSerializer Serializer = new XmlSerializer(typeof(ReportSerializerInterface)); 
				Serializer.Serialize(XMLStream, this); 
				return XMLStream.GetStringBuilder().ToString();
			}

#endregion
		}
}
