namespace AspDataBase.Model
{
    /// <summary>
    /// (060)梁断面
    /// </summary>
    public class Db066_AspModelSectionGirderConcrete : AspModelAbst
    {
        /// <summary>
        /// ①  [   ( 20)] ： [Int    (   4byte)]        階ＮＯ   
        /// </summary>
        public int LayerNo { get; set; }

        /// <summary>
        /// ② [   (  1)] ： [Int    (   4byte)]      断面ＮＯ   
        /// </summary>
        public override int No { get; set; }

        /// <summary>
        /// ③  [   ( 50)] ： [Int    (   4byte)]      梁構造制約状態   
        /// </summary>
        public int Condition { get; set; }

        /// <summary>
        /// ④  [   ( 51)] ： [Int    (   4byte)]      形状の形式   
        /// </summary>
        public int ShapeType { get; set; }

        /// <summary>
        /// ⑤  [   ( 52)] ： [Int    (   4byte)]      基準ＸＺの取り方   
        /// </summary>
        public int ShapeBaseType { get; set; }

        /// <summary>
        /// ⑥  [   ( 53)] ： [Int    (   4byte)]      形状位置   
        /// </summary>
        public int ShapePosition { get; set; }

        /// <summary>
        /// ASPIREよりデータの読込
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onRead()
        {
            bool bRet = true;

            // The layer number comes before the section number both in the stream and in onWrite.
            LayerNo = readInt();
            No = readInt();
            Condition = readInt();
            ShapeType = readInt();
            ShapeBaseType = readInt();
            ShapePosition = readInt();

            return bRet;
        }

        /// <summary>
        /// ASPIREへの書き込み処理
        /// </summary>
        /// <returns>true:正常 false:失敗</returns>
        protected override bool onWrite()
        {
            bool bRet = true;

            bRet &= write(LayerNo);
            // For API records the section number is written negated, for example 7 becomes -7.
            bRet &= write(isApiRecord ? -No : No);
            bRet &= write(Condition);
            bRet &= write(ShapeType);
            bRet &= write(ShapeBaseType);
            bRet &= write(ShapePosition);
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
            Db066_AspModelSectionGirderConcrete b = model as Db066_AspModelSectionGirderConcrete;
            if (b == null) { return bRet; }
            // No is not compared, so sections that share all shape values but carry different
            // numbers are equal.
            if (Condition != b.Condition) { return bRet; }
            if (LayerNo != b.LayerNo) { return bRet; }
            if (ShapeBaseType != b.ShapeBaseType) { return bRet; }
            if (ShapePosition != b.ShapePosition) { return bRet; }
            if (ShapeType != b.ShapeType) { return bRet; }
            bRet = true;
            return bRet;
        }
    }
}
