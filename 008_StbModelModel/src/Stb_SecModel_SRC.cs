using System.Xml.Serialization;

namespace StbModel.Model
{
    /// <summary>
    /// StbSecSteelClm_SRC詳細情報部として使用する、その他の情報格納クラス
    /// </summary>
    public class StbSecConcrete
    {
        /// <summary>
        /// StbSecSteelClm_SRC詳細情報部として使用する、その他の情報格納クラス
        /// </summary>
        public StbSecConcrete() { }
    }
    #region 箱型格納用ここから
    /// <summary>
    /// 箱型格納用クラス
    /// </summary>
    public class StbSecSteelClmSRCFigBox
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecSteelClmSRCFigBox()
        {
            // Shape and strength start empty so they are always written; EncaseType defaults to
            // ENCASED, which is also what the enum's first member would give.
            Shape = "";
            EncaseType = EnumTypeEncaseFigBox.ENCASED;
            MainStrength = "";
        }
        /// <summary>
        /// 形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape")]
        public string Shape { get; set; }

        /// <summary>
        /// コンクリート被覆形式
        /// </summary>
        [XmlAttribute("encase_type")]
        public EnumTypeEncaseFigBox EncaseType { get; set; }

        /// <summary>
        /// 鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main")]
        public string MainStrength { get; set; }
        /// <summary>
        /// 鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_web")]
        public string WebStrength { get; set; }

        /// <summary>
        /// Ｘ方向偏心
        /// </summary>
        [XmlAttribute("offset_X")]
        public double OffsetX { get; set; }

        /// <summary>
        /// Ｙ方向偏心
        /// </summary>
        [XmlAttribute("offset_Y")]
        public double OffsetY { get; set; }

        /// <summary>
        /// 箱型種別
        /// </summary>
        public enum EnumTypeEncaseFigBox
        {
            /// <summary>
            /// 被覆
            /// </summary>
            ENCASED,
            /// <summary>
            /// 被覆充填
            /// </summary>
            ENCASEDANDINFILLED,
        }
    }
    #endregion 箱型格納用ここまで

    #region クロス格納用ここから
    /// <summary>
    /// クロス格納用クラス
    /// </summary>
    public class StbSecSteelClmSRCFigCross
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecSteelClmSRCFigCross()
        {
            // Shapes and main strengths start empty so they are always written; web strengths stay
            // null and are omitted until set.
            StlFigX = "";
            StlFigY = "";
            MainStrengthX = "";
            MainStrengthY = "";
        }
        /// <summary>
        /// XX方向形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape_X")]
        public string StlFigX { get; set; }
        /// <summary>
        /// YY方向形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape_Y")]
        public string StlFigY { get; set; }

        /// <summary>
        /// X方向の鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main_X")]
        public string MainStrengthX { get; set; }
        /// <summary>
        /// Y方向の鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main_Y")]
        public string MainStrengthY { get; set; }
        /// <summary>
        /// X方向ウェブの板厚を表す2次的な強度
        /// </summary>
        [XmlAttribute("strength_web_X")]
        public string WebStrengthX { get; set; }
        /// <summary>
        /// Y方向ウェブの板厚を表す2次的な強度
        /// </summary>
        [XmlAttribute("strength_web_Y")]
        public string WebStrengthY { get; set; }

        /// <summary>
        /// Ｘ方向偏心（X方向にあるＨ型鋼の偏心）
        /// </summary>
        [XmlAttribute("offset_XX")]
        public double OffsetXX { get; set; }
        /// <summary>
        /// Ｙ方向偏心（X方向にあるＨ型鋼の偏心）
        /// </summary>
        [XmlAttribute("offset_XY")]
        public double OffsetXY { get; set; }
        /// <summary>
        /// Ｘ方向偏心（Y方向にあるＨ型鋼の偏心）
        /// </summary>
        [XmlAttribute("offset_YX")]
        public double OffsetYX { get; set; }
        /// <summary>
        /// Ｙ方向偏心（Y方向にあるＨ型鋼の偏心）
        /// </summary>
        [XmlAttribute("offset_YY")]
        public double OffsetYY { get; set; }
    }
    #endregion クロス格納用ここまで

    #region H型格納用ここから
    /// <summary>
    /// H型格納用クラス
    /// </summary>
    public class StbSecSteelClmSRCFigH
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecSteelClmSRCFigH()
        {
            // DirectionType defaults to H; shape and main strength start empty so they are always
            // written.
            DirectionType = EnumTypeDirectionFigH.H;
            Fig = "";
            StrengthMain = "";
        }
        /// <summary>
        /// H型方向種別
        /// </summary>
        [XmlAttribute("direction_type")]
        public EnumTypeDirectionFigH DirectionType { get; set; }

        /// <summary>
        /// 形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape")]
        public string Fig { get; set; }

        /// <summary>
        /// 鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main")]
        public string StrengthMain { get; set; }
        /// <summary>
        /// 鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_web")]
        public string StrengthWeb { get; set; }

        /// <summary>
        /// Ｘ方向偏心
        /// </summary>
        [XmlAttribute("offset_X")]
        public double OffsetX { get; set; }

        /// <summary>
        /// Ｙ方向偏心
        /// </summary>
        [XmlAttribute("offset_Y")]
        public double OffsetY { get; set; }

        /// <summary>
        /// H型方向種別
        /// </summary>
        public enum EnumTypeDirectionFigH
        {
            /// <summary>
            /// Ｈ
            /// </summary>
            H,
            /// <summary>
            /// Ｉ
            /// </summary>
            I,
        }
    }
    #endregion H型格納用ここまで

    #region 円型格納用ここから
    /// <summary>
    /// 円型格納用クラス
    /// </summary>
    public class StbSecSteelClmSRCFigPipe
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecSteelClmSRCFigPipe()
        {
            // Shape and main strength start empty so they are always written; EncaseType defaults
            // to ENCASED.
            Fig = "";
            EncaseType = EnumTypeEncaseFigPipe.ENCASED;
            MainStrength = "";
        }
        /// <summary>
        /// 形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape")]
        public string Fig { get; set; }

        /// <summary>
        /// コンクリート被覆形式
        /// </summary>
        [XmlAttribute("encase_type")]
        public EnumTypeEncaseFigPipe EncaseType { get; set; }

        /// <summary>
        /// 鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main")]
        public string MainStrength { get; set; }

        /// <summary>
        /// Ｘ方向偏心
        /// </summary>
        [XmlAttribute("offset_X")]
        public double OffsetX { get; set; }

        /// <summary>
        /// Ｙ方向偏心
        /// </summary>
        [XmlAttribute("offset_Y")]
        public double OffsetY { get; set; }

        /// <summary>
        /// 円型種別
        /// </summary>
        public enum EnumTypeEncaseFigPipe
        {
            /// <summary>
            /// 被覆
            /// </summary>
            ENCASED,
            /// <summary>
            /// 被覆充填
            /// </summary>
            ENCASEDANDINFILLED,
        }
    }
    #endregion 円型格納用ここまで

    #region T型格納用ここから
    /// <summary>
    /// T型格納用クラス
    /// </summary>
    public class StbSecSteelClmSRCFigT
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StbSecSteelClmSRCFigT()
        {
            // Shapes and main strengths start empty and are always written; DirectionType is not
            // set here and falls to T1, the enum's first member.
            FigH = "";
            FigT = "";
            MainStrengthH = "";
            MainStrengthT = "";
        }
        /// <summary>
        /// T型方向種別
        /// </summary>
        [XmlAttribute("direction_type")]
        public EnumTypeDirectionFigT DirectionType { get; set; }

        /// <summary>
        /// H形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape_H")]
        public string FigH { get; set; }
        /// <summary>
        /// T形状略号（RC-UB、H、RBレ ンガの３種類の略号は定義済みの形状略号であり、他の略号と区別できる。それ以外の任意文字列は利用者が定義できる形状略号）
        /// </summary>
        [XmlAttribute("shape_T")]
        public string FigT { get; set; }

        /// <summary>
        /// H型の鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main_H")]
        public string MainStrengthH { get; set; }
        /// <summary>
        /// H型の鉄骨の板厚を表す2次的な寸法強度
        /// </summary>
        [XmlAttribute("strength_web_H")]
        public string WebStrengthH { get; set; }

        /// <summary>
        /// H型のＸ方向偏心
        /// </summary>
        [XmlAttribute("offset_HX")]
        public double OffsetHX { get; set; }

        /// <summary>
        /// H型のＹ方向偏心
        /// </summary>
        [XmlAttribute("offset_HY")]
        public double OffsetHY { get; set; }


        /// <summary>
        /// T型鉄骨の板厚を表す主要寸法強度
        /// </summary>
        [XmlAttribute("strength_main_T")]
        public string MainStrengthT { get; set; }
        /// <summary>
        /// T型の鉄骨の板厚を表す2次的な寸法強度
        /// </summary>
        [XmlAttribute("strength_web_T")]
        public string WebStrengthT { get; set; }

        /// <summary>
        /// T型のＹ方向偏心
        /// </summary>
        [XmlAttribute("offset_T")]
        public double OffsetT { get; set; }

        /// <summary>
        /// T型方向種別
        /// </summary>
        public enum EnumTypeDirectionFigT
        {
            /// <summary>
            /// Ｔ
            /// </summary>
            T1,
            /// <summary>
            /// Ｔ
            /// </summary>
            T2,
            /// <summary>
            /// Ｔ
            /// </summary>
            T3,
            /// <summary>
            /// Ｔ
            /// </summary>
            T4,
        }
    }
    #endregion T型格納用ここまで
}
