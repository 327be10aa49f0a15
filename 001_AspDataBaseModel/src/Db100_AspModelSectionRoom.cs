/*
 * Represents a room section: a number, name and colour number, four live loads, floor and ceiling
 * finish loads, four RC non-structural values and five steel non-structural values. onRead reads
 * them in that sequence. onWrite writes the same sequence over four lines, breaking after the
 * colour number, after the floor finish, after the RC group and after the steel group. The class
 * has XML serialization attributes with root RoomSection. onEquals compares name, colour, every
 * load value and the inherited No.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace AspDataBase.Model
{
    /// <summary>
    /// (077)居室断面
    /// </summary>
    [Serializable]
    [XmlRoot("RoomSection")]
    public class Db100_AspModelSectionRoom : AspModelAbst
    {
        private int m_nNumberMaterial;
        private string m_strNameRoom;
        private int m_nNumberColor;
        /// <summary>
        /// Four load values, in the order listed in LoadArray's remarks.
        /// </summary>
        private double[] m_rAryLoad;
        private double m_rFinishFloor;
        private double m_rFinishCeiling;
        /// <summary>
        /// The RC group has four entries and the steel group five; onRead and onWrite use exactly
        /// those index ranges.
        /// </summary>
        private double[] m_rAryFinishRc;
        private double[] m_rAryFinishS;

        /// <summary>
        /// (01)居室断面番号
        /// </summary>
        public int MaterialNo
        {
            get
            {
                return m_nNumberMaterial;
            }
            set
            {
                m_nNumberMaterial = value;
            }
        }

        /// <summary>
        /// (02)居室断面名称
        /// </summary>
        public string RoomName
        {
            get
            {
                return m_strNameRoom;
            }
            set
            {
                m_strNameRoom = value;
            }
        }

        /// <summary>
        /// (06)配色番号
        /// </summary>
        public int ColorNo
        {
            get
            {
                return m_nNumberColor;
            }
            set
            {
                m_nNumberColor = value;
            }
        }

        /// <summary>
        /// 3.1(10)積載荷重
        /// </summary>
        /// <remarks>
        /// 0:R_V_L   Room_Vertical_Live          床用鉛直荷重 長期
        /// 1:R_H_L   Room_Horizontal_Live        水平力用荷重 長期
        /// 2:R_V_ES  Room_Vertical_Exthquake     床用鉛直荷重 地震時
        /// 3:R_H_ES  Room_Horizontal_Exthquake   水平力用荷重 地震時
        /// </remarks>
        public double[] LoadArray
        {
            get
            {
                if (m_rAryLoad == null)
                {
                    // Allocated as four zeros on first access, so a never-read instance can still
                    // be written.
                    m_rAryLoad = new double[4];
                }
                return m_rAryLoad;
            }
        }

        /// <summary>
        /// 3.2(11)床仕上げ荷重
        /// </summary>
        public double FloorFinish
        {
            get
            {
                return m_rFinishFloor;
            }
            set
            {
                m_rFinishFloor = value;
            }
        }

        /// <summary>
        /// 3.2(12)天井仕上げ荷重
        /// </summary>
        public double CeilingFinish
        {
            get
            {
                return m_rFinishCeiling;
            }
            set
            {
                m_rFinishCeiling = value;
            }
        }

        /// <summary>
        /// 3.2(13)RC非構造部材荷重 
        ///        (14)RC非構造部材荷重増減
        /// </summary>
        /// <remarks>
        /// 0:THK               RC非構造部材厚
        /// 1:SCALE             比重
        /// 2:RC_OTHER          その他荷重
        /// 3:RC_DECREASE_RATIO 仕上げ算定荷重減
        /// </remarks>
        public double[] RcPartFinishArray
        {
            get
            {
                if (m_rAryFinishRc == null)
                {
                    m_rAryFinishRc = new double[4];
                }
                return m_rAryFinishRc;
            }
        }

        /// <summary>
        /// 3.2(15)鉄骨非構造部材荷重
        /// </summary>
        /// <remarks>
        /// 0:STEEL_FLOOR        デッキプレートの床荷重
        /// 1:STEEL_WALL         壁荷重
        /// 2:STEEL_WALL_THK     壁の厚さ
        /// 3:STEEL_WALL_SCALE   壁荷重の比重
        /// 4:STEEL_OTHER        その他の荷重
        /// </remarks>
        public double[] SteelPartFinishArray
        {
            get
            {
                if (m_rAryFinishS == null)
                {
                    m_rAryFinishS = new double[5];
                }
                return m_rAryFinishS;
            }
        }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        ///<returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            // bRet is never changed, so the method returns true whenever it completes.
            bool bRet = true;

            // 居室断面番号
            MaterialNo = readInt();

            // 居室断面名称
            RoomName = readString();

            // 配色番号
            ColorNo = readInt();

            // 積載荷重
            LoadArray[0] = readDouble();
            LoadArray[1] = readDouble();
            LoadArray[2] = readDouble();
            LoadArray[3] = readDouble();

            // 床仕上げ荷重
            FloorFinish = readDouble();

            // 天井仕上げ荷重
            CeilingFinish = readDouble();

            // ＲＣ非構造部材荷重
            RcPartFinishArray[0] = readDouble();
            RcPartFinishArray[1] = readDouble();
            RcPartFinishArray[2] = readDouble();
            RcPartFinishArray[3] = readDouble();

            // 鉄骨非構造部材荷重
            SteelPartFinishArray[0] = readDouble();
            SteelPartFinishArray[1] = readDouble();
            SteelPartFinishArray[2] = readDouble();
            SteelPartFinishArray[3] = readDouble();
            SteelPartFinishArray[4] = readDouble();

            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;
            
            // 居室断面番号
            bRet &= write(MaterialNo);

            // 居室断面名称
            bRet &= write(RoomName);

            // 配色番号
            bRet &= write(ColorNo);
            // The first output line holds number, name and colour; the four loads then share the
            // next line with the floor finish.
            writeLf();

            // 積載荷重
            bRet &= write(LoadArray[0]);
            bRet &= write(LoadArray[1]);
            bRet &= write(LoadArray[2]);
            bRet &= write(LoadArray[3]);

            // 床仕上げ荷重
            bRet &= write(FloorFinish);
            // Ends the second line after five values; the ceiling finish starts the third,
            // followed by the RC group.
            writeLf();

            // 天井仕上げ荷重
            bRet &= write(CeilingFinish);

            // ＲＣ非構造部材荷重
            bRet &= write(RcPartFinishArray[0]);
            bRet &= write(RcPartFinishArray[1]);
            bRet &= write(RcPartFinishArray[2]);
            bRet &= write(RcPartFinishArray[3]);
            writeLf();

            // 鉄骨非構造部材荷重
            bRet &= write(SteelPartFinishArray[0]);
            bRet &= write(SteelPartFinishArray[1]);
            bRet &= write(SteelPartFinishArray[2]);
            bRet &= write(SteelPartFinishArray[3]);
            bRet &= write(SteelPartFinishArray[4]);
            // The fourth line holds the five steel values.
            writeLf();

            return bRet;
        }

        /// <summary>
        /// 値を比較
        /// </summary>
        /// <param name="model">モデル</param>
        /// <returns>true:同値 false:非同値</returns>
        protected override bool onEquals(AspModelAbst model)
        {
            bool bRet = false;
            Db100_AspModelSectionRoom r = model as Db100_AspModelSectionRoom;
            if (r == null) { return bRet; }
            // Compares the inherited No; MaterialNo, which onRead fills, is not among the compared
            // fields.
            if (No != r.No) { return bRet; }
            if (RoomName != r.RoomName) { return bRet; }
            if (ColorNo != r.ColorNo) { return bRet; }
            if (!LoadArray.SequenceEqual(r.LoadArray)) { return bRet; }
            // Doubles are compared with exact ==, so values that differ only in the last bit, such
            // as 0.1+0.2 against 0.3, count as different.
            if (FloorFinish != r.FloorFinish) { return bRet; }
            if (CeilingFinish != r.CeilingFinish) { return bRet; }
            if (!RcPartFinishArray.SequenceEqual(r.RcPartFinishArray)) { return bRet; }
            if (!SteelPartFinishArray.SequenceEqual(r.SteelPartFinishArray)) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
