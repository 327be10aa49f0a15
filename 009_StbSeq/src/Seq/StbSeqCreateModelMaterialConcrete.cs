/*
 * Builds one concrete material record for a floor and member kind from a grade name such as "FC24"
 * or "LC21". The letters choose material type 1 for LC and 0 otherwise, and the digits give the
 * design strength F. From these onDo derives the unit weight W, Young's modulus E and G, and
 * stores them all in ConcreteMaterialModel. It returns true in every case.
 */
using AspDataBase.Model;
using System.Text.RegularExpressions;

namespace StbSeq.Seq
{
    /// <summary>
    /// コンクリート材料定義作成クラス
    /// </summary>
    public class StbSeqCreateModelMaterialConcrete : StbSeqCreateModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 層No
        /// </summary>
        public int FloorNo { private get; set; }

        /// <summary>
        /// グレードマーク
        /// </summary>
        public string MaterialName { private get; set; }

        /// <summary>
        /// 使用箇所区分
        /// </summary>
        public AspDataBase.Model.AspModelAbst.TypeMember MemberType { private get; set; }

        /// <summary>
        /// コンクリート材料モデル取得
        /// </summary>
        public Db005_AspModelMaterialConcrete ConcreteMaterialModel { get; private set; }

        #endregion

        /// <summary>
        /// 処理実行
        /// </summary>
        protected override bool onDo()
        {
            var bRes = true;

            // The pattern is type letters, integer strength digits and optional trailing letters,
            // so "LC21" gives LC and 21. A decimal grade such as "FC22.5" matches only up to the
            // point and gives 22.
            var strRegularExp = @"(?<type>[A-Z]+)(?<strength>[0-9]+)(?<option>[A-Z]*)";
            Regex regex = new Regex(strRegularExp);

            string strGradeMark = "";
            string strType = "";


            //グレードを取得
            if (MaterialName != null)
            {
                //グレードを取得
                var m = regex.Match(MaterialName);
                if (m.Success)
                {
                    strType = m.Groups["type"].Value;
                    strGradeMark = m.Groups["strength"].Value;
                    var strGradeOption = m.Groups["option"].Value;
                }
            }


            #region コンクリート材料定義
            ConcreteMaterialModel = new Db005_AspModelMaterialConcrete();

            // Both story entries get the same floor number.
            ConcreteMaterialModel.StoryArray[0] = FloorNo;
            ConcreteMaterialModel.StoryArray[1] = FloorNo;
            ConcreteMaterialModel.MemberType = MemberType;

            int n = 0;
            // When MaterialName is null or does not match, this parse fails, n stays 0 and F is
            // left unset. W then falls in the lowest type 0 band, and E and G become 0.
            if (int.TryParse(strGradeMark, out n))
            {
                ConcreteMaterialModel.F = n; //コンクリート設計基準強度 
            }

            double fWeightKind = 0d; // 単位容積重量
            //コンクリートの材料種別
            if (strType == "LC")
            {
                ConcreteMaterialModel.MaterialType = 1;

                // For type 1, W is 20 up to strength 27 and 22 above it.
                if (n <= 27)
                {
                    fWeightKind = 20d;
                }
                else
                {
                    fWeightKind = 22d;
                }
            }
            else
            {
                ConcreteMaterialModel.MaterialType = 0;

                // For type 0, W is 24 up to 36, 24.5 from 37 to 48, and 25 above 48.
                if (n <= 36)
                {
                    fWeightKind = 24d;
                }
                else if (n > 36 && n <= 48)
                {
                    fWeightKind = 24.5d;
                }
                else
                {
                    fWeightKind = 25d;
                }
            }
            ConcreteMaterialModel.W = fWeightKind; //コンクリート設計基準強度に応じた単位容積重量 

            // E grows linearly with n and with W / 24. For FC24 it is 2144 × 1 × 24 / 540, about
            // 95.29.
            var fElasticModulus = 2144d * (ConcreteMaterialModel.W / 24d) * n / 540d;
            ConcreteMaterialModel.E = fElasticModulus; // コンクリートのヤング係数 

            var fPoissonRate = 0.2d;
            // With Poisson's ratio 0.2 this is E / 2.4, about 39.70 for FC24.
            var fRigidity = fElasticModulus / (2d * (1d + fPoissonRate));
            ConcreteMaterialModel.G = fRigidity; // 剛性係数																  
            #endregion

            return bRes;
        }
    }
}
