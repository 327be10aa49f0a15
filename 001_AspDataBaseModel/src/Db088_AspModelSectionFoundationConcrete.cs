/*
 * Holds the concrete part of a pile foundation section in eleven integers: a section number, a
 * shape type, a pile count and a pile section data number. These are followed by pile spacing,
 * edge distance, two slab thicknesses, two plan dimensions and a projection length. onRead and
 * onWrite move the values in one fixed order on one line. When isApiRecord is set, onWrite negates
 * the pile section data number rather than No. onEquals compares every field except No.
 */
namespace AspDataBase.Model
{
    /// <summary>
    /// 断面・直接基礎ｺﾝｸﾘｰﾄ・fDB88
    /// </summary>
    public class Db088_AspModelSectionFoundationConcrete : AspModelAbst
    {
        #region - params -
        /// <summary>
        /// 断面名の番号 [Override]
        /// </summary>
        public override int No
        {
            get;
            set;
        }
        /// <summary>
        /// 形状種別
        /// </summary>
        public int ShapeType
        {
            get;
            set;
        }
        /// <summary>
        /// 杭本数
        /// </summary>
        public int PileCount
        {
            get;
            set;
        }
        /// <summary>
        /// 杭断面諸元
        /// </summary>
        public int PileSectionNo
        {
            get;
            set;
        }
        /// <summary>
        /// 杭芯々距離
        /// </summary>
        public int PilePitch
        {
            get;
            set;
        }
        /// <summary>
        /// 杭芯～端部距離
        /// </summary>
        public int EdgeSpace
        {
            get;
            set;
        }
        /// <summary>
        /// 杭中心部の底板厚
        /// </summary>
        public int BaseThick
        {
            get;
            set;
        }
        /// <summary>
        /// 端部の底板厚
        /// </summary>
        public int EdgeThick
        {
            get;
            set;
        }
        /// <summary>
        /// 長さ方向(左右側面)
        /// </summary>
        public int Dx
        {
            get;
            set;
        }
        /// <summary>
        /// 幅方向(前後側面)
        /// </summary>
        public int Dy
        {
            get;
            set;
        }
        /// <summary>
        /// 突出長
        /// </summary>
        public int Length
        {
            get;
            set;
        }
        #endregion

        #region - override -
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            // The read order matches onWrite one for one, and all eleven values are integers.
            No =                        readInt();      // 断面名の番号
            ShapeType =                 readInt();      // 形状種別
            PileCount =                 readInt();      // 杭本数
            // PileSectionNo is the only field that onWrite may negate, and it is read here with
            // whatever sign it has.
            PileSectionNo =             readInt();      // 杭断面諸元
            PilePitch =                 readInt();      // 杭芯々距離
            EdgeSpace =                 readInt();      // 杭芯～端部距離
            BaseThick =                 readInt();      // 杭中心部の底板厚
            EdgeThick =                 readInt();      // 端部の底板厚
            Dx =                        readInt();      // 長さ方向(左右側面)
            Dy =                        readInt();      // 幅方向(前後側面)
            Length =                    readInt();      // 突出長

            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // No is written as stored.
            bRet &= write(No);              // 断面名の番号
            bRet &= write(ShapeType);       // 形状種別
            bRet &= write(PileCount);       // 杭本数
            // Only this field changes sign for API records, so 7 is written as -7.
            bRet &= write((isApiRecord) ? (-PileSectionNo) : (PileSectionNo));       // 杭断面諸元
            bRet &= write(PilePitch);       // 杭芯々距離
            bRet &= write(EdgeSpace);       // 杭芯～端部距離
            bRet &= write(BaseThick);       // 杭中心部の底板厚
            bRet &= write(EdgeThick);       // 端部の底板厚
            bRet &= write(Dx);              // 長さ方向(左右側面)
            bRet &= write(Dy);              // 幅方向(前後側面)
            bRet &= write(Length);          // 突出長

            // One line holds all eleven values.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db088_AspModelSectionFoundationConcrete model_ = model as Db088_AspModelSectionFoundationConcrete;
            if (model_ == null)
            {
                return bRet;
            }
            // No is not compared; all other fields must match.
            if (ShapeType != model_.ShapeType)
            {
                return bRet;
            }
            if (PileCount != model_.PileCount)
            {
                return bRet;
            }
            if (PilePitch != model_.PilePitch)
            {
                return bRet;
            }
            if (EdgeSpace != model_.EdgeSpace)
            {
                return bRet;
            }
            // Compared as stored, sign included.
            if (PileSectionNo != model_.PileSectionNo)
            {
                return bRet;
            }
            if (BaseThick != model_.BaseThick)
            {
                return bRet;
            }
            if (EdgeThick != model_.EdgeThick)
            {
                return bRet;
            }
            if (Dx != model_.Dx)
            {
                return bRet;
            }
            if (Dy != model_.Dy)
            {
                return bRet;
            }
            // Length is the last check; getting past it means every compared field matched.
            if (Length != model_.Length)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
