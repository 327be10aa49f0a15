using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// 共通情報格納用クラス
    /// </summary>
    public class StbModelSecSteel : StbModelAbst
    {
        /// <summary>
        /// 共通情報格納用クラス
        /// </summary>
        public StbModelSecSteel()
        {
            // Empty rather than null so the name attribute is always written.
            Name = "";
        }
        /// <summary>
        /// 部材名
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// StbMngSecSteel格納用List
    /// </summary>
    [XmlType("StbSecSteel")]
    public class StbLstModelSecSteel : List<StbModelSecSteel>
    {
        /// <summary>
        /// Parameterless constructor lets XmlSerializer create the list while reading.
        /// </summary>
        public StbLstModelSecSteel()
        {
        }
    }
    /// <summary>
    /// StbMngSecSteel格納用List
    /// </summary>
    public class StbLstLstModelSecSteel : List<StbLstModelSecSteel>
    {
        /// <summary>
        /// Parameterless constructor needed by XmlSerializer.
        /// </summary>
        public StbLstLstModelSecSteel()
        {
        }
    }

    #region 丸型ここから
    /// <summary>
    /// 丸型格納用クラス
    /// </summary>
    public class StbModelSecSteelBarRoll : StbModelSecSteel
    {
        /// <summary>
        /// 丸型格納用クラス
        /// </summary>
        public StbModelSecSteelBarRoll() { }

        /// <summary>
        /// 直径
        /// </summary>
        [XmlAttribute("R")]
        public double Diameter { get; set; }
    }
    #endregion 丸型ここまで

    #region 角型鋼管（ビルトＢＯＸ）ここから
    /// <summary>
    /// 角型鋼管（ビルトＢＯＸ）格納用クラス
    /// </summary>
    public class StbModelSecSteelBoxBuild : StbModelSecSteel
    {
        /// <summary>
        /// 角型鋼管（ビルトＢＯＸ）格納用クラス
        /// </summary>
        public StbModelSecSteelBoxBuild() { }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("A")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み１
        /// </summary>
        [XmlAttribute("t1")]
        public double Thick1 { get; set; }
        /// <summary>
        /// 厚み２
        /// </summary>
        [XmlAttribute("t2")]
        public double Thick2 { get; set; }
    }
    #endregion 角型鋼管（ビルトＢＯＸ）ここまで

    #region 角型鋼管（ＢＣＰ／ＢＣＲ／ＳＴＫＲ）ここから
    /// <summary>
    /// 角型鋼管（ＢＣＰ／ＢＣＲ／ＳＴＫＲ）格納用クラス
    /// </summary>
    public class StbModelSecSteelBoxRoll : StbModelSecSteel
    {
        /// <summary>
        /// 角型鋼管（ＢＣＰ／ＢＣＲ／ＳＴＫＲ）格納用クラス
        /// </summary>
        public StbModelSecSteelBoxRoll() { }

        /// <summary>
        /// 種別
        /// </summary>
        [XmlAttribute("type")]
        public EnumTypeRollBox Type { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("A")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み
        /// </summary>
        [XmlAttribute("t")]
        public double Thick { get; set; }
        /// <summary>
        /// コーナーの半径
        /// </summary>
        [XmlAttribute("R")]
        public double Radius { get; set; }

        /// <summary>
        /// Written as the member name text, for example BCR; any other type attribute value makes
        /// deserialization throw.
        /// </summary>
        public enum EnumTypeRollBox
        {
            /// <summary>
            /// BCP
            /// </summary>
            BCP,
            /// <summary>
            /// BCR
            /// </summary>
            BCR,
            /// <summary>
            /// STKR
            /// </summary>
            STKR,
            /// <summary>
            /// ELSE
            /// </summary>
            ELSE,
        }
    }
    #endregion 角型鋼管（ＢＣＰ／ＢＣＲ／ＳＴＫＲ）ここまで

    #region 溝型ここから
    /// <summary>
    /// 溝型ここから
    /// </summary>
    public class StbModelSecSteelCRoll : StbModelSecSteel
    {
        /// <summary>
        /// 溝型ここから
        /// </summary>
        public StbModelSecSteelCRoll() { }

        /// <summary>
        /// 種別
        /// </summary>
        [XmlAttribute("type")]
        public EnumTypeRollC Type { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("A")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み１
        /// </summary>
        [XmlAttribute("t1")]
        public double Thick1 { get; set; }
        /// <summary>
        /// 厚み２
        /// </summary>
        [XmlAttribute("t2")]
        public double Thick2 { get; set; }
        /// <summary>
        /// コーナーの半径１
        /// </summary>
        [XmlAttribute("r1")]
        public double Radius1 { get; set; }
        /// <summary>
        /// コーナーの半径２
        /// </summary>
        [XmlAttribute("r2")]
        public double Radius2 { get; set; }
        /// <summary>
        /// 鋼管の側面板を構成
        /// </summary>
        [XmlAttribute("side")]
        public bool IsSide { get; set; }

        /// <summary>
        /// Ｃロール種別
        /// </summary>
        public enum EnumTypeRollC
        {
            /// <summary>
            /// [
            /// </summary>
            ONE_C,
            /// <summary>
            /// []
            /// </summary>
            TWO_C,
        }
    }
    #endregion 溝型ここまで

    #region ＦＢ型ここから
    /// <summary>
    /// ＦＢ型ここから
    /// </summary>
    public class StbModelSecSteelFBRoll : StbModelSecSteel
    {
        /// <summary>
        /// ＦＢ型ここから
        /// </summary>
        public StbModelSecSteelFBRoll() { }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// 厚み
        /// </summary>
        [XmlAttribute("t")]
        public double Thick { get; set; }
    }
    #endregion ＦＢ型ここまで

    #region Ｈ／溝型（ビルトＢＯＸ）ここから
    /// <summary>
    /// Ｈ／溝型（ビルトＢＯＸ）ここから
    /// </summary>
    public class StbModelSecSteelHBuild : StbModelSecSteel
    {
        /// <summary>
        /// Ｈ／溝型（ビルトＢＯＸ）ここから
        /// </summary>
        public StbModelSecSteelHBuild() { }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("A")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("B")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み１
        /// </summary>
        [XmlAttribute("t1")]
        public double WebThick { get; set; }
        /// <summary>
        /// 厚み２
        /// </summary>
        [XmlAttribute("t2")]
        public double FrangeThick { get; set; }
    }

    #endregion Ｈ／溝型（ビルトＢＯＸ）ここまで

    #region Ｈ／ＳＨ型（ＨＫＴ)ここから
    /// <summary>
    /// Ｈ／ＳＨ型（ＨＫＴ) ここから
    /// </summary>
    public class StbModelSecSteelHRoll : StbModelSecSteel
    {
        /// <summary>
        /// Ｈ／ＳＨ型（ＨＫＴ)
        /// </summary>
        public StbModelSecSteelHRoll() { }

        /// <summary>
        /// 種別
        /// </summary>
        [XmlAttribute("type")]
        public EnumTypeRollH Type { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("A")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("B")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み１
        /// </summary>
        [XmlAttribute("t1")]
        public double WebThick { get; set; }
        /// <summary>
        /// 厚み２
        /// </summary>
        [XmlAttribute("t2")]
        public double FrangeThick { get; set; }
        /// <summary>
        /// コーナーの半径
        /// </summary>
        [XmlAttribute("r")]
        public double Radius { get; set; }

        /// <summary>
        /// H型種別
        /// </summary>
        public enum EnumTypeRollH
        {
            /// <summary>
            /// Ｈ
            /// </summary>
            H,
            /// <summary>
            /// 細幅Ｈ
            /// </summary>
            SH,
        }
    }
    #endregion Ｈ／ＳＨ型（ＨＫＴ)ここまで

    #region リップ溝型ここから
    /// <summary>
    /// リップ溝型ここから
    /// </summary>
    public class StbModelSecSteelLipCRoll : StbModelSecSteel
    {
        /// <summary>
        /// リップ溝型
        /// </summary>
        public StbModelSecSteelLipCRoll() { }

        /// <summary>
        /// 種別
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("A")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("H")]
        public double Height { get; set; }
        /// <summary>
        /// リップの長さ
        /// </summary>
        [XmlAttribute("C")]
        public double LipLength { get; set; }
        /// <summary>
        /// 厚み
        /// </summary>
        [XmlAttribute("t")]
        public double Thick { get; set; }
        /// <summary>
        /// 鋼管の側面板を構成
        /// </summary>
        [XmlAttribute("side")]
        public bool IsSide { get; set; }

        /// <summary>
        /// Ｃロール種別
        /// </summary>
        public enum EnumTypeRollLipC
        {
            /// <summary>
            /// [
            /// </summary>
            ONE_C,
            /// <summary>
            /// []
            /// </summary>
            TWO_C,
        }
    }
    #endregion リップ溝型ここまで

    #region Ｌ型ここから
    /// <summary>
    /// Ｌ型, 2Ｌ型ここから
    /// </summary>
    public class StbModelSecSteelLRoll : StbModelSecSteel
    {
        /// <summary>
        /// Ｌ型, 2Ｌ型
        /// </summary>
        public StbModelSecSteelLRoll() { }

        /// <summary>
        /// Backing field shared by the string form used in XML and the enum form used in code;
        /// defaults to single L.
        /// </summary>
        private EnumTypeRollL m_enumTypeRoll = EnumTypeRollL.ONE_L;
        /// <summary>
        /// The XML holds "L" or "2L", which do not match the enum member names, so this string
        /// property does the mapping.
        /// </summary>
        [XmlAttribute("type")]
        public string EnumTypeRollLString
        {
            // Only TWO_L writes "2L"; every other value writes "L".
            get
            {
                string strResult = "L";
                if (m_enumTypeRoll == EnumTypeRollL.TWO_L)
                {
                    strResult = "2L";
                }
                return strResult;
            }
            // Exact match on "2L" and case sensitive; any other text, including "2l", reads as a
            // single L.
            set
            {
                if (value == "2L")
                { m_enumTypeRoll = EnumTypeRollL.TWO_L; }
                else
                {
                    m_enumTypeRoll = EnumTypeRollL.ONE_L;
                }
            }
        }
        /// <summary>
        /// Hidden from XML so the type attribute is written once, through the string property
        /// above.
        /// </summary>
        [XmlIgnore]
        public EnumTypeRollL Type
        {
            get { return m_enumTypeRoll; }
            set { m_enumTypeRoll = value; }
        }
        
        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("A")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み１
        /// </summary>
        [XmlAttribute("t1")]
        public double Thick1 { get; set; }
        /// <summary>
        /// 厚み２
        /// </summary>
        [XmlAttribute("t2")]
        public double Thick2 { get; set; }
        /// <summary>
        /// コーナーの半径１
        /// </summary>
        [XmlAttribute("r1")]
        public double Radius1 { get; set; }
        /// <summary>
        /// コーナーの半径２
        /// </summary>
        [XmlAttribute("r2")]
        public double Radius2 { get; set; }
        /// <summary>
        /// Backing field for IsSideString and IsSide; defaults to false.
        /// </summary>
        private bool m_bSide = false;
        /// <summary>
        /// 隙間の有無－2Lの時のみ定義対象
        /// </summary>
        [XmlAttribute("side")]
        public string IsSideString
        {
            // Always writes lowercase "true" or "false".
            get
            {
                string strResult = "true";
                if (m_bSide == false)
                {
                    strResult = "false";
                }
                return strResult;
            }
            set
            {
                // Case-insensitive; any value other than true, such as "1", reads as false. A null
                // value throws here.
                if (value.ToLower() == "true")
                {
                    m_bSide = true;
                }
                else
                {
                    m_bSide = false;
                }
            }
        }
        /// <summary>
        /// Hidden from XML; the side attribute is written through IsSideString only.
        /// </summary>
        [XmlIgnore]
        public bool IsSide
        {
            get { return m_bSide; }
            set { m_bSide = value; }
        }

        /// <summary>
        /// Ｌ型種別
        /// </summary>
        public enum EnumTypeRollL
        {
            /// <summary>
            /// Ｌ
            /// </summary>
            ONE_L,
            /// <summary>
            /// ２Ｌ
            /// </summary>
            TWO_L,
        }
    }
    #endregion Ｌ型ここまで

    #region 円形鋼管ここから
    /// <summary>
    /// 円形鋼管
    /// </summary>
    public class StbModelSecSteelPipe : StbModelSecSteel
    {
        /// <summary>
        /// 円形鋼管
        /// </summary>
        public StbModelSecSteelPipe() { }

        /// <summary>
        /// 径
        /// </summary>
        [XmlAttribute("D")]
        public double Diameter { get; set; }
        /// <summary>
        /// 厚み
        /// </summary>
        [XmlAttribute("t")]
        public double Thick { get; set; }
    }
    #endregion 円形鋼管ここまで

    #region Ｔ／ＳＴ型（ＨＫＴ)ここから
    /// <summary>
    /// Ｔ／ＳＴ型（ＨＫＴ) ここから
    /// </summary>
    public class StbModelSecSteelTRoll : StbModelSecSteel
    {
        /// <summary>
        /// Ｔ／ＳＴ型（ＨＫＴ)ここから
        /// </summary>
        public StbModelSecSteelTRoll() { }

        /// <summary>
        /// 種別
        /// </summary>
        [XmlAttribute("type")]
        public EnumTypeRollT Type { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
        [XmlAttribute("B")]
        public double Width { get; set; }
        /// <summary>
        /// 高さ
        /// </summary>
        [XmlAttribute("A")]
        public double Height { get; set; }
        /// <summary>
        /// 厚み１
        /// </summary>
        [XmlAttribute("t1")]
        public double WebThick { get; set; }
        /// <summary>
        /// 厚み２
        /// </summary>
        [XmlAttribute("t2")]
        public double FrangeThick { get; set; }
        /// <summary>
        /// コーナーの半径
        /// </summary>
        [XmlAttribute("r")]
        public double Radius { get; set; }

        /// <summary>
        /// T型種別
        /// </summary>
        public enum EnumTypeRollT
        {
            /// <summary>
            /// Ｔ
            /// </summary>
            T,
            /// <summary>
            /// 細幅Ｔ
            /// </summary>
            ST,
        }
    }
    #endregion Ｔ／ＳＴ型（ＨＫＴ)ここまで

    #region 特別な鉄骨断面ここから
    /// <summary>
    /// 特別な鉄骨断面
    /// </summary>
    [XmlType("StbFromIfc")]
    public class StbModelIfc
    {
        /// <summary>
        /// Parameterless constructor needed by XmlSerializer.
        /// </summary>
        public StbModelIfc() { }
    }
    #endregion 特別な鉄骨断面ここまで
}
