/*
 * Turns a bar diameter name and a material grade name into one bar material record, or two when
 * the diameter name holds two bars. Set DiameterName, MaterialName, MName and MarkNo before onDo
 * runs, and it builds nothing unless the common STB block exists. onDo splits the diameter name
 * into type letters and diameters, maps the letters to a type code with getBarTypeNo, and reads
 * the strength digits of the material name. It then derives four strengths and copies everything
 * into BarMaterialModel and, for a second bar, SecondBarMaterialModel, which callers read
 * afterwards.
 */
using AspDataBase.Model;
using System;
using System.Text.RegularExpressions;

namespace StbSeq.Seq
{
    /// <summary>
    /// 鉄筋材料定義作成クラス
    /// </summary>
    public class StbSeqCreateModelMaterialBar : StbSeqCreateModelAbst
    {
        #region プロパティ

        /// <summary>
        /// 鉄筋名称
        /// </summary>
        public string DiameterName { private get; set; }
        /// <summary>
        /// 鉄筋マーク
        /// </summary>
        public string MaterialName { private get; set; }
        /// <summary>
        /// メンバーマーク
        /// </summary>
        public string MName { private get; set; }
        /// <summary>
        /// マーク
        /// </summary>
        public int MarkNo { private get; set; }

        /// <summary>
        /// 鉄筋材料モデル取得
        /// </summary>
        public Db002_AspModelMaterialBar BarMaterialModel { get; private set; }

        /// <summary>
        /// ２種類鉄筋時の２種類目の鉄筋材料モデル取得
        /// </summary>
        public Db002_AspModelMaterialBar SecondBarMaterialModel { get; private set; }

        #endregion

        /// <summary>
        /// STB共通モデル
        /// </summary>
        private StbDataBase.NSXml.NSST_BRIDGE.StbCommon commonModelStb { get; set; }

        /// <summary>
        /// 処理実行
        /// </summary>
        protected override bool onDo()
        {
            // This stays false unless the common block exists and DiameterName matches the
            // pattern. The records are still built after a failed match.
            var bRes = false;

            // The common block is only tested for null. Nothing else in this method reads it.
            commonModelStb = ModelMng.StBridgeMngModel.Root_StbCommon;

            if (commonModelStb != null)
            {
                #region 計画用鉄筋材料定義

                // The pattern is type letters, a diameter, then an optional second pair. "D13D10"
                // gives D, 13, D and 10, and for "D22" the second pair is empty. The pattern is
                // not anchored and matches upper-case letters only.
                var strRegularExp = @"(?<firstType>[A-Z]+)(?<firstDiameter>[.0-9]+)(?<secondType>[A-Z]*)(?<secondDiameter>[.0-9]*)";

                var bDualBar = false;
                Regex regex = new Regex(strRegularExp);

                //一種類目
                BarMaterialModel = new Db002_AspModelMaterialBar();

                // These defaults remain when the name does not match: type code 0 and diameter 0.
                var nBarType1 = 0;
                var nBarType2 = 0;
                double fDiameter1 = 0;
                string strNameDiameter1 = "";
                double fDiameter2 = 0;
                string strNameDiameter2 = "";

                //鉄筋名称
                var m = regex.Match(DiameterName);
                if (m.Success)
                {
                    //一種類目
                    strNameDiameter1 = m.Groups["firstType"].Value;
                    nBarType1 = getBarTypeNo(strNameDiameter1);
                    fDiameter1 = double.Parse(m.Groups["firstDiameter"].Value);
                    // The diameter is rounded to two decimals before the cap test uses it and
                    // before it is stored.
                    fDiameter1 = Math.Round(fDiameter1, 2);

                    //二種類目
                    strNameDiameter2 = m.Groups["secondType"].Value;
                    // A second record is made only when type letters follow the first diameter.
                    if (!string.IsNullOrWhiteSpace(strNameDiameter2))
                    {
                        //２種類の鉄筋
                        bDualBar = true;
                        nBarType2 = getBarTypeNo(strNameDiameter2);
                        fDiameter2 = double.Parse(m.Groups["secondDiameter"].Value);
                        fDiameter2 = Math.Round(fDiameter2, 2);
                    }
                    bRes = true;
                }

                //鉄筋材料
                double fExt = 0;
                // The pattern is type letters, strength digits and optional trailing letters, so
                // "SD345" gives a strength of 345. If MaterialName does not match, fExt stays 0
                // and every strength below becomes 0.
                var strRegularRebar = @"(?<type>[A-Z]+)(?<strength>[.0-9]+)(?<option>[A-Z]*)";
                Regex regexRebar = new Regex(strRegularRebar);
                m = regexRebar.Match(MaterialName);
                if (m.Success)
                {
                    //強度
                    fExt = int.Parse(m.Groups["strength"].Value);
                }

                var fShortAxialTension = 0d;//短期設計用軸方向引張り強度
                var fWithinShortShearTensionAxial = 0d;//短期設計用面内引張強度
                var fShortExamineTension = 0d;//短期検討用引張り強度
                var fWithinShortShearTensionExamine = 0d;//短期検討用面内引張強度

                // The axial strength is fExt / 1.5, capped by type code. Code 0 caps at 215 up to
                // diameter 28 and at 195 above it, code 1 caps at 155, and codes 2 to 4 give 0.
                // For SD345, 345 / 1.5 = 230, so a D22 gets 215, a D32 gets 195 and a code 1 bar
                // gets 155.
                if (nBarType1 == 0)
                {
                    //主鉄筋の軸方向引張強さ
                    if (fDiameter1 <= 28d) //φ28以下
                    {
                        fShortAxialTension = Math.Min(fExt / 1.5, 215d);
                    }
                    else
                    {
                        fShortAxialTension = Math.Min(fExt / 1.5, 195d);
                    }
                }
                else if (nBarType1 == 1)
                {
                    //帯・スターラップの軸方向引張強さ
                    fShortAxialTension = Math.Min(fExt / 1.5, 155d);
                }
                else if (nBarType1 == 2 || nBarType1 == 3 || nBarType1 == 4)
                {
                    //SD785,SD590,SBPDN1275/1420の軸方向引張強さ
                    fShortAxialTension = 0d;
                    // Only the axial value from this branch is kept. The other three strengths are
                    // assigned below for every type code.
                    fWithinShortShearTensionAxial = 0d;
                    fShortExamineTension = 0d;
                    fWithinShortShearTensionExamine = 0d;
                }

                //帯・スターラップの面内せん断
                fWithinShortShearTensionAxial = Math.Min(fExt / 1.5, 195d);

                //短期検討用引張強度
                fShortExamineTension = fExt;
                // Both examination strengths equal fExt itself, which is 345 in the example.
                fWithinShortShearTensionExamine = fExt;


                // The name is rebuilt from the parsed letters and the rounded diameter, so "D22"
                // stays "D22". Diameter is ten times the diameter truncated to an int, so 22 gives
                // 220.
                BarMaterialModel.DiameterName = strNameDiameter1 + fDiameter1.ToString();
                BarMaterialModel.Diameter = (int)(fDiameter1 * 10d);
                BarMaterialModel.Type = nBarType1;
                BarMaterialModel.MaterialName = MaterialName;
                BarMaterialModel.MName = MName;
                BarMaterialModel.Mark = MarkNo;
                BarMaterialModel.StrengthArray[0] = fShortAxialTension;
                BarMaterialModel.StrengthArray[1] = fWithinShortShearTensionAxial;
                BarMaterialModel.StrengthArray[2] = fShortExamineTension;
                BarMaterialModel.StrengthArray[3] = fWithinShortShearTensionExamine;

                //２種類の鉄筋
                if (bDualBar)
                {
                    // This is assigned only on the dual path. After a single-bar run the property
                    // keeps the value from an earlier onDo on the same instance, or null.
                    SecondBarMaterialModel = new Db002_AspModelMaterialBar();
                    SecondBarMaterialModel.DiameterName = strNameDiameter2 + fDiameter2.ToString();
                    SecondBarMaterialModel.Diameter = (int)(fDiameter2 * 10d);
                    SecondBarMaterialModel.Type = nBarType2;
                    SecondBarMaterialModel.MaterialName = MaterialName;
                    SecondBarMaterialModel.MName = MName;
                    SecondBarMaterialModel.Mark = MarkNo;
                    // The second bar's axial strength is capped by its own type and diameter, as
                    // the first bar's is above; the other strengths do not depend on them.
                    SecondBarMaterialModel.StrengthArray[0] = (nBarType2 == 0) ? Math.Min(fExt / 1.5, (fDiameter2 <= 28d) ? 215d : 195d)
                                                            : (nBarType2 == 1) ? Math.Min(fExt / 1.5, 155d) : 0d;
                    // The second bar shares the first bar's in-plane and examination values, which
                    // depend only on fExt.
                    SecondBarMaterialModel.StrengthArray[1] = fWithinShortShearTensionAxial;
                    SecondBarMaterialModel.StrengthArray[2] = fShortExamineTension;
                    SecondBarMaterialModel.StrengthArray[3] = fWithinShortShearTensionExamine;
                }

                #endregion
            }
            return bRes;
        }

        /// <summary>
        /// 引数の鉄筋材料定義名称から鉄筋の種類を判定する
        /// </summary>
        /// <param name="strTypeBar"></param>
        /// <returns></returns>
        private int getBarTypeNo(string strTypeBar)
        {
            // Maps exact type letters to codes: D is 0, R is 1, S is 2, U is 3 and RB is 4. Any
            // other text, lower case included, also gives 0, so onDo treats it like D.
            var nResult = 0;
            if (strTypeBar == "D")
            {
                nResult = 0;
            }
            else if (strTypeBar == "R")
            {
                nResult = 1;
            }
            else if (strTypeBar == "S")
            {
                nResult = 2;
            }
            else if (strTypeBar == "U")
            {
                nResult = 3;
            }
            else if (strTypeBar == "RB")
            {
                nResult = 4;
            }
            return nResult;
        }
    }
}
