/*
 * Rolled and built-up steel section shapes, plus pipe, each a subclass of AbstStbSecSteel that
 * carries dimension attributes. Three classes keep a bool side in memory and expose it to XML
 * through a sideString wrapper. The L shape also maps its Type enum through a string property.
 * XmlSerializer reads and writes only these string wrappers, because the typed properties behind
 * them are marked XmlIgnore.
 */
using System;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	public class StbModelSecSteelCRoll : AbstStbSecSteel
	{

		public enum EnumTypeRollC
		{
			ONE_C,
			TWO_C
		}

		/// <summary>
		/// Written by enum member name, ONE_C or TWO_C, unlike the text mapping the L section uses.
		/// </summary>
		[XmlAttribute("type")]
		public EnumTypeRollC Type { get; set; }

		[XmlAttribute("B")]
		public double Width { get; set; }

		[XmlAttribute("A")]
		public double Height { get; set; }

		[XmlAttribute("t1")]
		public double Thick1 { get; set; }

		[XmlAttribute("t2")]
		public double Thick2 { get; set; }

		[XmlAttribute("r1")]
		public double Radius1 { get; set; }

		[XmlAttribute("r2")]
		public double Radius2 { get; set; }

		/// <summary>
		/// Writes side through Convert.ToString, giving "True" or "False". Reading accepts "true"
		/// or "false" in any letter case and throws FormatException on other text such as "1". An
		/// absent attribute never calls the setter, so side stays false.
		/// </summary>
		[XmlAttribute("side")]
		public string sideString
		{
			get { return Convert.ToString(side); }
			set { side = Convert.ToBoolean(value); }
		}

		[XmlIgnore]
		public bool side { get; set; }
	}


	public class StbModelSecSteelFBRoll : AbstStbSecSteel
	{
		[XmlAttribute("B")]
		public double Width { get; set; }

		[XmlAttribute("t")]
		public double Thick { get; set; }
	}

	public class StbModelSecSteelHBuild : AbstStbSecSteel
	{
		[XmlAttribute("A")]
		public double Width { get; set; }

		[XmlAttribute("B")]
		public double Height { get; set; }

		[XmlAttribute("t1")]
		public double WebThick { get; set; }

		[XmlAttribute("t2")]
		public double FrangeThick { get; set; }
	}


	public class StbModelSecSteelHRoll : AbstStbSecSteel
	{

		public enum EnumTypeRollH
		{
			H,
			SH
		}

		[XmlAttribute("type")]
		public EnumTypeRollH Type { get; set; }

		[XmlAttribute("A")]
		public double Width { get; set; }

		[XmlAttribute("B")]
		public double Height { get; set; }

		[XmlAttribute("t1")]
		public double WebThick { get; set; }

		[XmlAttribute("t2")]
		public double FrangeThick { get; set; }

		[XmlAttribute("r")]
		public double Radius { get; set; }
	}

	public class StbModelSecSteelLipCRoll : AbstStbSecSteel
	{
		public enum EnumTypeRollLipC
		{
			ONE_C,
			TWO_C
		}

		/// <summary>
		/// Kept as plain text, so any type value is stored and written back unchanged.
		/// </summary>
		[XmlAttribute("type")]
		public string Type { get; set;}

		[XmlAttribute("A")]
		public double Width { get; set; }

		[XmlAttribute("H")]
		public double Height { get; set; }

		[XmlAttribute("C")]
		public double LipLength { get; set; }

		[XmlAttribute("t")]
		public double Thick { get; set; }

		/// <summary>
		/// Same round trip as the C section's side attribute.
		/// </summary>
		[XmlAttribute("side")]
		public string sideString
		{
			get { return Convert.ToString(side); }
			set { side = Convert.ToBoolean(value); }
		}

		[XmlIgnore]
		public bool side { get; set; }
	}

	public class StbModelSecSteelLRoll : AbstStbSecSteel
	{
		public enum EnumTypeRollL
		{
			ONE_L,
			TWO_L
		}

		/// <summary>
		/// Maps the enum to the text L or 2L. Reading exactly "2L" gives TWO_L; any other value,
		/// including "L", "2l" or empty, gives ONE_L, which is written back as "L".
		/// </summary>
		[XmlAttribute("type")]
		public string EnumTypeRollLString
		{
			get
			{
				string moji = "L";
				if (m_enumTypeRoll == EnumTypeRollL.TWO_L)
				{
					moji = "2L";
				}

				return moji;
			}
			set
			{
				if (value == "2L")
				{
					m_enumTypeRoll = EnumTypeRollL.TWO_L;
				}
				else
				{
					m_enumTypeRoll = EnumTypeRollL.ONE_L;
				}
			}
		}

		/// <summary>
		/// Shares its backing field with the type attribute, so setting either one changes what is
		/// serialized.
		/// </summary>
		[XmlIgnore]
		public EnumTypeRollL Type
		{
			get { return m_enumTypeRoll; }
			set { m_enumTypeRoll = value; }
		}

		[XmlAttribute("B")]
		public double Width { get; set; }

		[XmlAttribute("A")]
		public double Height { get; set; }

		[XmlAttribute("t1")]
		public double Thick1 { get; set; }

		[XmlAttribute("t2")]
		public double Thick2 { get; set; }

		[XmlAttribute("r1")]
		public double Radius1 { get; set; }

		[XmlAttribute("r2")]
		public double Radius2 { get; set; }

		/// <summary>
		/// Same conversion as the C section's sideString.
		/// </summary>
		[XmlAttribute("side")]
		public string sideString
		{
			get { return Convert.ToString(side); }
			set { side = Convert.ToBoolean(value); }
		}
		/// <summary>
		/// Starts at ONE_L, the enum's zero value, so an L section read without a type attribute
		/// writes "L".
		/// </summary>
		private EnumTypeRollL m_enumTypeRoll;

		[XmlIgnore]
		public bool side { get; set; }
	}
	public class StbSecPipe : AbstStbSecSteel
	{
		[XmlAttribute("D")]
		public double Diameter { get; set; }

		[XmlAttribute("t")]
		public double Thick { get; set; }
	}
	public class StbModelSecSteelTRoll : AbstStbSecSteel
	{
		public enum EnumTypeRollT
		{
			T,
			ST
		}

		[XmlAttribute("type")]
		public EnumTypeRollT Type { get; set; }

		[XmlAttribute("B")]
		public double Width { get; set; }

		[XmlAttribute("A")]
		public double Height { get; set; }

		[XmlAttribute("t1")]
		public double WebThick { get; set; }

		[XmlAttribute("t2")]
		public double FrangeThick { get; set; }

		[XmlAttribute("r")]
		public double Radius { get; set; }
	}
}
