/*
 * Slab frame pattern with id, direction and near-side attributes, plus beam entries written as
 * repeated StbSlabFrameBeam child elements with no wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
	[XmlType("StbSlabFramePattern")]
	public class StbSlabFramePattern
	{
		public enum EnumDirectionType
		{
			PARALLEL_L,
			PARALLEL_R,
			VERTICAL_S,
			VERTICAL_E
		}

		public enum EnumDirection
		{
			X,
			Y
		}

		public enum EnumTypeNear
		{
			SLAB,
			PATTERN,
			VOID
		}

		/// <summary>
		/// Created on first access through BeamSlabFrame and null until then.
		/// </summary>
		private StbLstInfSlabFrameBeam m_lstSlabFrameBeam;

		[XmlAttribute("id")]
		public int Id { get; set; }

		[XmlAttribute("direction")]
		public EnumDirection Direction { get; set; }

		[XmlAttribute("direction_type")]
		public EnumDirectionType DirectionType { get; set; }

		/// <summary>
		/// slab_frameの属性near_typeを列挙型に変更
		/// </summary>
		[XmlAttribute("near_type")]
		public EnumTypeNear NearType { get; set; }


		[XmlAttribute("id_slab_pattern")]
		public int SlabPetternID { get; set; }

		[XmlAttribute("level_slab")]
		public double Level_Slab { get; set; }

		/// <summary>
		/// Has no setter. The lazy getter never returns null, so when reading XML, XmlSerializer
		/// fetches this list and adds each StbSlabFrameBeam element to it. An empty list writes no
		/// child elements.
		/// </summary>
		[XmlElement("StbSlabFrameBeam")]
		public StbLstInfSlabFrameBeam BeamSlabFrame
		{
			get
			{
				if (this.m_lstSlabFrameBeam == null)
				{
					this.m_lstSlabFrameBeam = new StbLstInfSlabFrameBeam();
				}
				return this.m_lstSlabFrameBeam;
			}
		}
	}

	[XmlType("StbSlabFramePatterns")]
	public class StbLstSlabFramePattern : List<StbSlabFramePattern> { }
}
