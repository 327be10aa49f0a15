/*
 * One beam entry of a slab frame pattern, with position, beam id and levels as attributes;
 * StbSlabFramePattern writes each entry as a StbSlabFrameBeam element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	[XmlType("StbSlabFrameBeam")]
	public class StbSlabFrameBeam
	{

		/// <summary>
		/// far_type is read and written by member name, so only SLAB, PATTERN or VOID parse.
		/// </summary>
		public enum EnumFarType
		{
			SLAB,
			PATTERN,
			VOID
		}

		[XmlAttribute("pos")]
		public double Distance { get; set; }

		[XmlAttribute("id_beam")]
		public int BeamId { get; set; }

		[XmlAttribute("level_beam")]
		public double Levle_Beam{ get; set; }

		/// <summary>
		/// slab_frameの属性far_typeを列挙化した値
		/// </summary>
		[XmlAttribute("far_type")]
		public EnumFarType TypeFar { get; set; }

		[XmlAttribute("id_slab_pattern")]
		public int SlabPetternId { get; set; }

		[XmlAttribute("level_slab")]
		public double Levle_Slab { get; set; }
	}

	public class StbLstInfSlabFrameBeam : List<StbSlabFrameBeam> { }
}
