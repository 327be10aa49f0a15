/*
 * Models a column placement row of eight integers: two layer numbers, an axis number, two crossing
 * axes and three settings. The two pairs live in two-element arrays that are created on first
 * access and exposed through get-only properties. onRead fills them by index, and onWrite reads
 * them back in the same order. onEquals compares every field stored here and compares the arrays
 * element by element. The class is marked Serializable with the XML root name Column.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 【DB025】軸 柱(角度、並び線からのオフセット)
    /// </summary>
    [Serializable]
    [XmlRoot("Column")]
    public  class Db025_AspModelMemberColumnOffset : AspModelAbst
    {
        /// <summary>
        /// 層
        /// </summary>
        private int[] m_nAryLayers = null;

        /// <summary>
        /// 軸交点
        /// </summary>
        private int[] m_nAryAxisCross = null;



        /// <summary>
        /// 層
        /// </summary>
        public int[] LayerNoArray
        {
            get
            {
                // The array is created on first access with two zeros, so indexes 0 and 1 are
                // valid from the start, and every later call returns that same instance, which
                // callers change in place.
                if (m_nAryLayers == null)
                {
                    m_nAryLayers = new int[2];
                }
                return m_nAryLayers;
            }
        }

        /// <summary>
        /// 軸№
        /// </summary>
        public int AxisNo { get; set; }

        /// <summary>
        /// 軸交点
        /// </summary>
        public int[] AxisCrossArray
        {
            get
            {
                // Same lazy creation as LayerNoArray: a new instance starts with crossing axes 0
                // and 0.
                if (m_nAryAxisCross == null)
                {
                    m_nAryAxisCross = new int[2];
                }
                return m_nAryAxisCross;
            }
        }

        /// <summary>
        /// 柱種類（RC,SRC,CES）
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 柱階数入力方法('1':X-Y階形式、'2':全階形式)
        /// </summary>
        public int Method { get; set; }

        /// <summary>
        /// 隅柱判定ｻｲｽﾞ
        /// </summary>
        public int CornerSize { get; set; }

        /// <summary>
        /// 読込時
        /// </summary>
        protected override bool onRead()
        {
            // Reading returns true whatever values arrive; the eight reads have to stay in the
            // same order as the eight writes in onWrite.
            var isSucceeded = true;

            // Going through the property rather than the field makes sure the array exists before
            // index 0 is set.
            this.LayerNoArray[0] = readInt();                                           // 層1
            this.LayerNoArray[1] = readInt();                                           // 層2
            this.AxisNo = readInt();                                                    // 軸№
            this.AxisCrossArray[0] = readInt();                                         // 軸A
            this.AxisCrossArray[1] = readInt();                                         // 軸B
            this.Type = readInt();                                                      // 柱種類（RC,SRC,CES）
            this.Method = readInt();                                                    // 柱階数入力方法('1':X-Y階形式、'2':全階形式)
            this.CornerSize = readInt();                                                // 隅柱判定ｻｲｽﾞ
            return isSucceeded;
        }

        /// <summary>
        /// 書込時
        /// </summary>
        protected override bool onWrite()
        {
            var isResult = true;

            // A failed write leaves isResult false for good, yet the remaining values are still
            // written.
            isResult &= write(this.LayerNoArray[0]);                                    // 層1
            isResult &= write(this.LayerNoArray[1]);                                    // 層2
            isResult &= write(this.AxisNo);                                             // 軸№
            isResult &= write(this.AxisCrossArray[0]);                                  // 軸A
            isResult &= write(this.AxisCrossArray[1]);                                  // 軸B
            isResult &= write(this.Type);                                               // 柱種類（RC,SRC,CES）
            isResult &= write(this.Method);                                             // 柱階数入力方法('1':X-Y階形式、'2':全階形式)
            isResult &= write(this.CornerSize);                                         // 隅柱判定ｻｲｽﾞ
            // The row ends only after all eight values have been written.
            writeLf();
            return isResult;
        }


        /// <summary>
        /// モデルが同値であるかを判定する(Equalsの同値判定のオーバーライド用)
        /// </summary>
        /// <param name="model">判定対象モデル</param>
        /// <returns>モデルが同値の場合はtrueを返却する。</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            var isEquals = false;

            // A null argument or a model of another class makes the as cast yield null, so the
            // result is false.
            var mod = model as Db025_AspModelMemberColumnOffset;
            if (mod == null)
            {
                return isEquals;
            }

            // SequenceEqual compares element by element; both arrays always have two elements, so
            // for example layers {1,2} and {2,1} are not equal, while two separate {1,2} arrays
            // are.
            if (!this.LayerNoArray.SequenceEqual(mod.LayerNoArray))
            {
                return isEquals;
            }

            if (this.AxisNo != mod.AxisNo)
            {
                return isEquals;
            }

            if (!this.AxisCrossArray.SequenceEqual(mod.AxisCrossArray))
            {
                return isEquals;
            }

            if (this.Type != mod.Type)
            {
                return isEquals;
            }

            if (this.Method != mod.Method)
            {
                return isEquals;
            }

            if (this.CornerSize != mod.CornerSize)
            {
                return isEquals;
            }

            isEquals = true;
            return isEquals;
        }
    }
}
