/*
 * Adds three value blocks to the record base: an integer block, a double block and an offset
 * double block, with sizes set by each derived constructor. The arrays stay null until
 * CreateApiIntData or CreatePublicIntData and one of the double creators have run, so those calls
 * must come before Read or Write. Most derived onRead methods read their own header fields and
 * DataType, then call readIntData and readDoubleData to fill the blocks; onWrite puts them back
 * with writeIntData, writeDoubleData and writeOffsetDoubleData. The Get and Set methods wrap array
 * access and log failures instead of throwing.
 */
using System;
using System.Windows;
using DordeVex.Framework.ObviVo;
using Microsoft.Practices.Prism.Logging;

namespace AspDataBase.Model
{
    public abstract class AspModelApi : AspModelAbst
    {
        #region プロパティ
        /// <summary>
        /// The derived onRead reads this just before the integer block; it is counted in
        /// IntDataCount, which is why the API integer array and readIntData hold one fewer value
        /// than IntDataCount.
        /// </summary>
        public int DataType { get; set; }

        /// <summary>
        /// Includes DataType as well as the block: with 6, CreateApiIntData makes 5 slots and
        /// readIntData reads 5 values, while CreatePublicIntData makes 6.
        /// </summary>
        public int IntDataCount { get; set; }
        public int DoubleDataCount { get; set; }
        public int OffsetDoubleDataCount { get; set; }

        protected int[] IntDataArray { get; set; }
        protected double[] DoubleDataArray { get; set; }
        public double[] OffsetDoubleDataArray { get; set; }
        #endregion

        #region 個別データ生成
        public bool CreatePublicIntData()
        {
            this.IntDataArray = new int[this.IntDataCount];
            return true;
        }

        public bool CreatePublicDoubleData()
        {
            this.DoubleDataArray = new double[this.DoubleDataCount];
            // The offset block has its own count and array; no read helper fills it, so it holds
            // zeros until SetOffsetDoubleData or the property setter supplies values.
            this.OffsetDoubleDataArray = new double[this.OffsetDoubleDataCount];
            return true;
        }

        public bool CreateApiIntData()
        {
            this.IntDataArray = new int[this.IntDataCount - 1];      //モデル構造体の先頭に記述される部材タイプの値を除く格納数を生成する。
            return true;
        }

        public bool CreateApiDoubleData()
        {
            // Allocates exactly as CreatePublicDoubleData does; the API and public creators differ
            // only in the integer block.
            this.DoubleDataArray = new double[this.DoubleDataCount];
            this.OffsetDoubleDataArray = new double[this.OffsetDoubleDataCount];
            return true;
        }
        #endregion

        #region データ入出力

        public bool GetIntData( int index, out int nValue )
        {
            bool bResult = true;
            // nValue is zeroed first, so a failed read (index out of range, or the array not yet
            // created) hands back 0, and the error is logged at debug level.
            nValue = 0;

            try
            {
                nValue = this.IntDataArray[ index ];
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelApi.GetIntData: 内部整数データの読み込みエラー\t" + ex.Message + "||", Category.Debug, Priority.High );
            }

            return bResult;
        }

        public bool SetIntData( int index, int nValue )
        {
            bool bResult = true;

            try
            {
                // An out-of-range index or a null array is caught here, logged and reported as
                // false; the array is never grown.
                this.IntDataArray[index] = nValue;
            }
            catch( Exception ex )
            {
                SystemLog.Log("||AspModelApi.SetIntData: 内部整数データの書込エラー\t" + ex.Message + "||", Category.Debug, Priority.High);
                bResult = false;
            }

            return bResult;
        }

        public bool GetDoubleData( int index, out double nValue )
        {
            bool bResult = true;
            nValue = 0.0;

            try
            {
                nValue = this.DoubleDataArray[ index ];
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelApi.GetDoubleData: 内部実数データの読み込みエラー\t" + ex.Message + "||", Category.Debug, Priority.High );
            }

            return bResult;
        }

        public bool SetDoubleData( int index, double nValue )
        {
            bool bResult = true;

            try
            {
                this.DoubleDataArray[index] = nValue;
            }
            catch( Exception ex )
            {
                SystemLog.Log("||AspModelApi.SetDoubleData: 内部実数データの書込エラー\t" + ex.Message + "||", Category.Debug, Priority.High);
                bResult = false;
            }

            return bResult;
        }

        public bool GetOffsetDoubleData( int index, out double nValue )
        {
            bool bResult = true;
            nValue = 0.0;

            try
            {
                nValue = this.OffsetDoubleDataArray[ index ];
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelApi.GetDoubleData: 内部実数データの読み込みエラー\t" + ex.Message + "||", Category.Debug, Priority.High );
            }

            return bResult;
        }

        public bool SetOffsetDoubleData( int index, double nValue )
        {
            bool bResult = true;

            try
            {
                this.OffsetDoubleDataArray[index] = nValue;
            }
            catch( Exception ex )
            {
                SystemLog.Log( "||AspModelApi.SetDoubleData: 内部実数データの書込エラー\t" + ex.Message + "||", Category.Debug, Priority.High );
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 実数データを順次読込み格納する
        /// </summary>
        /// <returns>読込結果</returns>
        protected bool readDoubleData()
        {
            bool bResult = true;

            // Reads exactly DoubleDataCount values. Each value is consumed from the record even
            // when storing it fails, so the items that follow stay in step: with DoubleDataCount
            // 6, six doubles are taken after the integer block.
            for( int i = 0; i < this.DoubleDataCount; i++ )
            {
                double dValue = this.readDouble();
                this.SetDoubleData( i, dValue );
            }

            return bResult;
        }

        /// <summary>
        /// 整数データを順次読込み格納する
        /// </summary>
        /// <returns>読込結果</returns>
        protected bool readIntData()
        {
            bool bResult = true;

            // Runs IntDataCount - 1 times, matching the size from CreateApiIntData, because the
            // caller has already read DataType: with IntDataCount 5, four values go into slots 0
            // to 3.
            for( int i = 0; i < this.IntDataCount - 1; i++ )
            {
                int nValue = this.readInt();
                this.SetIntData( i, nValue );
            }

            return bResult;
        }

        protected bool writeDoubleData()
        {
            bool bResult = true;

            // The count comes from the array's length, not from DoubleDataCount; the array must
            // exist, because reading Length on null throws outside any try.
            for( int i = 0; i < this.DoubleDataArray.Length; i++ )
            {
                double dValue = 0.0;
                this.GetDoubleData( i, out dValue );

                this.write( dValue );
            }

            return bResult;
        }

        protected bool writeIntData()
        {
            bool bResult = true;

            // Writes as many integers as IntDataArray holds: one fewer than IntDataCount when
            // CreateApiIntData made it, IntDataCount when CreatePublicIntData made it.
            for( int i = 0; i < this.IntDataArray.Length; i++ )
            {
                int nValue = 0;
                this.GetIntData( i, out nValue );

                this.write( nValue );
            }

            return bResult;
        }
        protected bool writeOffsetDoubleData()
        {
            bool bResult = true;

            // The loop length comes from DoubleDataArray while the values come from
            // OffsetDoubleDataArray through GetOffsetDoubleData, so both arrays must be created
            // before this runs.
            for( int i = 0; i < this.DoubleDataArray.Length; i++ )
            {
                double dValue = 0.0;
                this.GetOffsetDoubleData( i, out dValue );

                this.write( dValue );
            }

            return bResult;
        }
        #endregion
    }
}
