/*
 * Models a brace placement row of eight integers: two layer numbers, an axis number, X and Y
 * crossing axes, and the placement, centre and joint-offset settings. The two pairs are kept in
 * two-element arrays created on first access. onRead fills them by index, and onWrite emits them
 * in the same order, followed by writeLf. onEquals checks every field read here, so any single
 * difference makes two rows unequal. The class is marked Serializable with the XML root name
 * Brace.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// 【DB034】軸 ブレース
    /// </summary>
    [Serializable]
    [XmlRoot("Brace")]
    public class Db034_AspModelBrace : AspModelAbst
    {
        /// <summary>
        /// 層1 層2 層1の下 (基準レイヤの取扱い)
        /// </summary>
        private int[] m_nAryLayers = null;

        /// <summary>
        /// 軸号番
        /// </summary>
        private int[] m_nAryAxisCross = null;


        /// <summary>
        /// 層1 層2 層1の下 (基準レイヤの取扱い)
        /// </summary>
        public int[] LayerNoArray
        {
            get
            {
                // The array is created lazily with two zeros; the getter returns the same array on
                // each call, so writes through an index change the stored layers directly.
                if (m_nAryLayers == null)
                {
                    m_nAryLayers = new int[2];
                }
                return m_nAryLayers;
            }
        }

        /// <summary>
        /// 軸号番
        /// </summary>
        public int AxisNo { get; set; }

        /// <summary>
        /// 軸(X方向) 軸(Y方向) 位置
        /// </summary>
        public int[] CrossAxisArray
        {
            get
            {
                // Created in the same way, so a new instance reports crossing axes 0 and 0 until
                // onRead or a caller sets them.
                if (m_nAryAxisCross == null)
                {
                    m_nAryAxisCross = new int[2];
                }
                return m_nAryAxisCross;
            }
        }

        /// <summary>
        /// ﾌﾞﾚｰｽの配置位置(ﾌﾞﾚｰｽ単独登録の場合に参照される)
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// ﾌﾞﾚｰｽ芯位置(接合面芯:0、ﾌﾞﾚｰｽ芯:1)
        /// </summary>
        public int FaceCenter { get; set; }

        /// <summary>
        /// 1:ﾌﾞﾚｰｽ芯位置を接合面からの距離で与える 
        /// 0:ﾌﾞﾚｰｽ芯位置を柱梁芯からの距離で与える
        /// </summary>
        public int JointPosition { get; set; }

        /// <summary>
        /// 読込時
        /// </summary>
        protected override bool onRead()
        {
            // No value is validated while reading, so the method returns true whatever is read.
            var isSucceeded = true;

            // Indexing through the property creates the array on a new instance before the first
            // value is stored.
            LayerNoArray[0] = readInt();                        // 層1
            LayerNoArray[1] = readInt();                        // 層2
            AxisNo = readInt();                                 // 軸号番
            CrossAxisArray[0] = readInt();                      // 軸(X方向)
            CrossAxisArray[1] = readInt();                      // 軸(Y方向)
            Position = readInt();                               // ﾌﾞﾚｰｽの配置位置
            FaceCenter = readInt();                             // ﾌﾞﾚｰｽ芯位置(接合面芯:0、ﾌﾞﾚｰｽ芯:1)
            JointPosition = readInt();                          // 1:ﾌﾞﾚｰｽ芯位置を接合面からの距離で与える 0:ﾌﾞﾚｰｽ芯位置を柱梁芯から + の距離で与える
            return isSucceeded;
        }

        /// <summary>
        /// 書込時
        /// </summary>
        protected override bool onWrite()
        {
            var isResult = true;

            // A failed write turns isResult false and keeps it false, while the later values are
            // still attempted.
            isResult &= write(LayerNoArray[0]);                 // 層1
            isResult &= write(LayerNoArray[1]);                 // 層2
            isResult &= write(AxisNo);                          // 軸号番
            isResult &= write(CrossAxisArray[0]);               // 軸(X方向)
            isResult &= write(CrossAxisArray[1]);               // 軸(Y方向)
            isResult &= write(Position);                        // ﾌﾞﾚｰｽの配置位置
            isResult &= write(FaceCenter);                      // ﾌﾞﾚｰｽ芯位置(接合面芯:0、ﾌﾞﾚｰｽ芯:1)
            isResult &= write(JointPosition);                   // 1:ﾌﾞﾚｰｽ芯位置を接合面からの距離で与える 0:ﾌﾞﾚｰｽ芯位置を柱梁芯から + の距離で与える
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
            var mod = model as Db034_AspModelBrace;
            if (mod == null)
            {
                return isEquals;
            }

            // The arrays are compared element-wise, so layers {3,5} match another instance's {3,5}
            // even though they are different array objects.
            if (!this.LayerNoArray.SequenceEqual(mod.LayerNoArray))
            {
                return isEquals;
            }

            if (this.AxisNo != mod.AxisNo)
            {
                return isEquals;
            }

            if (!this.CrossAxisArray.SequenceEqual(mod.CrossAxisArray))
            {
                return isEquals;
            }

            // Position takes part in the comparison for every brace, not only when it is referred
            // to for a brace registered alone.
            if (this.Position != mod.Position)
            {
                return isEquals;
            }

            if (this.FaceCenter != mod.FaceCenter)
            {
                return isEquals;
            }

            if (this.JointPosition != mod.JointPosition)
            {
                return isEquals;
            }

            isEquals = true;
            return isEquals;
        }
    }
}
