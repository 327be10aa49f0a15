/*
 * Holds one opening's placement as plain data that the XML serializer maps to attributes: the
 * section id, its local X and Y position, its lengths along local X and Y, and a rotation.
 * StbLstOpen is a plain list of these with no added behaviour.
 */
namespace StbModel.Model
{
    /// <summary>
		/// 開口情報
    /// </summary>
    public class StbInfOpen
    {

        #region 構造関係
        /// <summary>
        /// 構造関係の初期化処理
        /// </summary>
        public StbInfOpen()
        {
            // All six values start at zero, the same values the runtime would give, so a new
            // opening sits at the local origin with zero size and zero rotation until the
            // serializer or a caller sets them.
            SectionId = 0;
            PositionX = 0;
            PositionY = 0;
            LengthX = 0;
            LengthY = 0;
            Rotate = 0;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 開口断面ID：開口断面のid
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("id_section")]
		public int SectionId { get; set; }

        /// <summary>
        /// X座標：開口のローカル位置x
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("position_X")]
		public double PositionX { get; set; }

        /// <summary>
        /// Y座標：開口のローカル位置y
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("position_Y")]
		public double PositionY { get; set; }

        /// <summary>
        /// x方向の長さ：ローカル座標x方向の長さ
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("length_X")]
		public double LengthX { get; set; }

        /// <summary>
        /// y方向の長さ：ローカル座標y方向の長さ
        /// </summary>
		[System.Xml.Serialization.XmlAttribute("length_Y")]
        public double LengthY { get; set; }

        /// <summary>
        /// 回転：回転
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("rotate")]
        public double Rotate { get; set; }
        #endregion

    }

    /// <summary>
		/// StbInfOpenの一覧
	/// </summary>
	public class StbLstOpen : System.Collections.Generic.List<StbInfOpen> { }
}
