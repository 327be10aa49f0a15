/*
 * Holds one concrete material record for a story range: a strength class, a member type and the
 * four material constants F, E, W and G. onRead and onWrite move the fields in one fixed order.
 * That order includes an integer slot that is written as 0 and discarded on read. onEquals
 * compares every field, and FcName builds a display label from MaterialType and F.
 */
using System;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 材料・コンクリート・fDB5
    /// </summary>
    public class Db005_AspModelMaterialConcrete : AspModelAbst
    {
        /// <summary>
        /// Backing array for StoryArray, created lazily with two entries that onRead fills from the
        /// first two integers of the record.
        /// </summary>
        private int[] m_nAryStory;          // 階
        #region - property -
        /// <summary>
        /// 階[Property]
        /// </summary>
        public int[] StoryArray
        {
            get
            {
                if (m_nAryStory == null)
                {
                    m_nAryStory = new int[2];
                }
                return m_nAryStory;
            }
        }
        /// <summary>
        /// 設計基準強度種別[Property]
        /// </summary>
        public int MaterialType
        {
            get;
            set;
        }
        /// <summary>
        /// 部材種別[Property]
        /// </summary>
        public TypeMember MemberType
        {
            get;
            set;
        }
        /// <summary>
        /// 基準強度[Property]
        /// </summary>
        public double F
        {
            get;
            set;
        }
        /// <summary>
        /// 弾性係数[Property]
        /// </summary>
        public double E
        {
            get;
            set;
        }
        /// <summary>
        /// 単位体積重量[Property]
        /// </summary>
        public double W
        {
            get;
            set;
        }
        /// <summary>
        /// せん断弾性係数[Property]
        /// </summary>
        public double G
        {
            get;
            set;
        }
        /// <summary>
        /// Fcxx[Property]
        /// </summary>
        public string FcName
        {
            get
            {
                string strTitle = string.Empty;
                // MaterialType 0 gives the prefix FC and 1 gives LC; any other value leaves the
                // prefix empty, so the label is just the number.
                switch (MaterialType)
                {
                    case 0:
                        strTitle = "FC";
                        break;
                    case 1:
                        strTitle = "LC";
                        break;

                }
                // F is appended with double.ToString under the current culture: MaterialType 0
                // with F 24 gives FC24, and F 22.5 gives FC22.5.
                strTitle += F.ToString();
                return strTitle;
            }
        }
        #endregion

        #region - Override Method -
        /// <summary>
        /// datには既にファイルポインタがレコード先頭の状態で来ます [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            StoryArray[0] = readInt();
            StoryArray[1] = readInt();

            // This value selects the FC or LC prefix in FcName.
            MaterialType = readInt();
            // The stored integer is cast to TypeMember without a range check, so an undefined
            // value passes through unchanged.
            MemberType = (TypeMember)readInt();
            // Read only to move past this slot; the value is thrown away.
            readInt();      // ﾊﾞｯﾌｧ
            F = readDouble();
            E = readDouble();
            W = readDouble();
            G = readDouble();


            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // Writes in the order onRead expects, including the 0 placeholder in the fifth integer
            // position.
            bRet &= write(StoryArray[0]);
            bRet &= write(StoryArray[1]);

            bRet &= write(MaterialType);
            bRet &= write((int)MemberType);
            // Fills the slot that onRead skips, which keeps F, E, W and G aligned.
            bRet &= write(0);
            bRet &= write(F);
            bRet &= write(E);
            bRet &= write(W);
            bRet &= write(G);

            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db005_AspModelMaterialConcrete model_ = model as Db005_AspModelMaterialConcrete;
            if (model_ == null)
            {
                return bRet;
            }
            // Equality checks both story bounds first and then every scalar field in turn; the
            // first mismatch returns false.
            if (StoryArray.SequenceEqual(model_.StoryArray) == false)
            {
                return bRet;
            }
            if (MaterialType != model_.MaterialType)
            {
                return bRet;
            }
            if (MemberType != model_.MemberType)
            {
                return bRet;
            }
            // F, E, W and G use exact floating equality, so values that differ only by rounding
            // make the records unequal.
            if (F != model_.F)
            {
                return bRet;
            }
            if (E != model_.E)
            {
                return bRet;
            }
            if (W != model_.W)
            {
                return bRet;
            }
            if (G != model_.G)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion

    }
}
