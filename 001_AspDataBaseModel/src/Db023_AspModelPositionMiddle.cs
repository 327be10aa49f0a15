/*
 * Holds a middle layer position record made of four pairs: section layers, axis crossing types,
 * middle layer numbers, and upper and lower level distances. Each pair sits in a lazily created
 * two-element array. onRead fills the pairs and onWrite emits them in the same order, and onEquals
 * compares all four arrays. The class is marked for XML serialization with root PositionMiddle,
 * and LayerArray is the only array that can be replaced from outside.
 */
using System;
using System.Xml.Serialization;
using System.Linq;

namespace AspDataBase.Model
{
    /// <summary>
    /// 中間層の位置・fDB23
    /// </summary>
    [XmlRoot("PositionMiddle")]
    [Serializable]
    public class Db023_AspModelPositionMiddle : AspModelAbst
    {
        /// <summary>
        /// All four backing arrays start null and are created with two entries on first access
        /// through their property.
        /// </summary>
        private int[] m_nAryLayers        = null;
        private int[] m_nAryAxisCross     = null;
        private int[] m_nAryNumberLayerMiddle = null;
        private double[] m_rAryDistanceLevel  = null;
        #region - property -
        /// <summary>
        /// 区間層 [Property]
        /// </summary>
        public int[] LayerArray
        {
            get
            {
                if (m_nAryLayers == null)
                {
                    m_nAryLayers = new int[2];
                }
                return m_nAryLayers;
            }
            // Assigning null makes the next get allocate a fresh zeroed pair. An array shorter
            // than two makes onRead and onWrite throw IndexOutOfRangeException when they index
            // [1].
            set
            {
                m_nAryLayers = value;
            }
        }
        /// <summary>
        /// 芯区分[Property]
        /// </summary>
        public int[] AxisCrossArray
        {
            // Read-only property: callers change the returned array in place rather than replace
            // it.
            get
            {
                if (m_nAryAxisCross == null)
                {
                    m_nAryAxisCross = new int[2];
                }
                return m_nAryAxisCross;
            }
        }
        /// <summary>
        /// 中間層番号 [Property]
        /// </summary>
        public int[] MiddleLayerNoArray
        {
            get
            {
                if (m_nAryNumberLayerMiddle == null)
                {
                    m_nAryNumberLayerMiddle = new int[2];
                }
                return m_nAryNumberLayerMiddle;
            }
        }
        /// <summary>
        /// 上下レベル [Property]
        /// </summary>
        public double[] DistanceLevelArray
        {
            get
            {
                if (m_rAryDistanceLevel == null)
                {
                    m_rAryDistanceLevel = new double[2];
                }
                return m_rAryDistanceLevel;
            }
        }
        
        #endregion 

        #region - Override -
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onRead()
        {
            bool bRet = true;

            // Reads the four pairs in order, the integers first and the distance doubles last;
            // onWrite must keep this same sequence.
            LayerArray[0] = readInt();
            LayerArray[1] = readInt();
            AxisCrossArray[0] = readInt();
            AxisCrossArray[1] = readInt();

            MiddleLayerNoArray[0] = readInt();
            MiddleLayerNoArray[1] = readInt();

            // These are the only floating-point values in the record.
            DistanceLevelArray[0] = readDouble();
            DistanceLevelArray[1] = readDouble();

            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onWrite()
        {
            bool bRet = true;

            // Each write result is ANDed in, so one failed value makes the method return false
            // while the rest are still written.
            bRet &= write(LayerArray[0]);
            bRet &= write(LayerArray[1]);
            bRet &= write(AxisCrossArray[0]);
            bRet &= write(AxisCrossArray[1]);

            bRet &= write(MiddleLayerNoArray[0]);
            bRet &= write(MiddleLayerNoArray[1]);

            bRet &= write(DistanceLevelArray[0]);
            bRet &= write(DistanceLevelArray[1]);


            // Writes one line per record, after all eight values.
            writeLf();
            return bRet;
        }
        /// <summary>
        /// [Override]
        /// </summary>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db023_AspModelPositionMiddle model_ = model as Db023_AspModelPositionMiddle;
            if (model_ == null)
            {
                return bRet;
            }
            // All four arrays must match element by element; the distance doubles use exact
            // equality.
            if (LayerArray.SequenceEqual(model_.LayerArray) == false)
            {
                return bRet;
            }
            if (AxisCrossArray.SequenceEqual(model_.AxisCrossArray) == false)
            {
                return bRet;
            }
            if (MiddleLayerNoArray.SequenceEqual(model_.MiddleLayerNoArray) == false)
            {
                return bRet;
            }
            if (DistanceLevelArray.SequenceEqual(model_.DistanceLevelArray) == false)
            {
                return bRet;
            }
            bRet = true;
            return bRet;
        }
        #endregion
    }
}
