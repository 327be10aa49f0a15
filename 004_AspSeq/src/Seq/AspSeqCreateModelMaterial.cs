/*
 * Seeds the shared model list with a fixed catalogue of reinforcing bar and steel material
 * records. onDo adds the bar entries first and then the steel entries. Each add is skipped when
 * ModelList already holds a record of the same class with the same number, so earlier entries are
 * kept and a second run adds nothing. Bar records take their type code and diameter from the bar
 * name and their strength values from the number in the grade name. Steel records get fixed
 * strength triples chosen by grade family and strength figure. ModelList must be set before onDo
 * runs, since every add reads and writes it.
 */
using System;
using System.Linq;

using System.Text.RegularExpressions;


using TalnoVo;

using AspDataBase.Model;

namespace AspSeq.Seq
{
    /// <summary>
    /// STBデータベースモデルへの材料リストの役務クラス
    /// </summary>
    public class AspSeqCreateModelMaterial : AspSeqCreateModelStbAbst
    {
        #region プロパティ

        /// <summary>
        /// Asp時の総モデルリスト
        /// </summary>
        public AspLstModel ModelList
        {
            // Write-only from outside: callers supply the list, and only this class reads it.
            private get;
            set;
        }
       
        /// <summary>
        /// 作業用の鉄筋材料モデル
        /// </summary>
        public Db002_AspModelMaterialBar AspBarMaterial
        {
            // Replaced by a fresh record for every bar entry that is actually added, so afterwards
            // it holds the last one created.
            private get;
            set;
        }

        /// <summary>
        /// 作業用の鉄骨材料モデル
        /// </summary>
        public Db003_AspModelMaterialSteel AspSteelMaterial
        {
            private get;
            set;
        }
        #endregion

        #region ファンクション
        protected override bool onDo()
        {
            // Never set to false, so the step reports success whatever the adds did.
            bool bSuccess = true;

            //---------------------------------------------
            // 一般鉄筋材料
            //---------------------------------------------
            addDefaultBarMaterials();

            //---------------------------------------------
            // 一般鉄骨材料
            //---------------------------------------------
            addDefaultSteelMaterials();

            return bSuccess;
        }

        /// <summary>
        /// デフォルト鉄筋材料の追加
        /// </summary>
        private void addDefaultBarMaterials()
        {
            // Arguments are number, bar name, grade and mark. The D series take marks 1 to 13
            // matching their numbers, and every other entry uses mark 1. Numbers run 1 to 49
            // without gaps, with 37 (R19) placed after the S series.
            addBarMaterialModel(1, "D6", "SD295A", 1);
            addBarMaterialModel(2, "D8", "SD295A", 2);
            addBarMaterialModel(3, "D10", "SD295A", 3);
            addBarMaterialModel(4, "D13", "SD295A", 4);
            addBarMaterialModel(5, "D16", "SD295A", 5);
            addBarMaterialModel(6, "D19", "SD345", 6);
            addBarMaterialModel(7, "D22", "SD345", 7);
            addBarMaterialModel(8, "D25", "SD345", 8);
            addBarMaterialModel(9, "D29", "SD345", 9);
            addBarMaterialModel(10, "D32", "SD345", 10);
            addBarMaterialModel(11, "D35", "SD345", 11);
            addBarMaterialModel(12, "D38", "SD345", 12);
            addBarMaterialModel(13, "D41", "SD345", 13);
            addBarMaterialModel(14, "R9", "SR235", 1);
            addBarMaterialModel(15, "R12", "SR235", 1);
            addBarMaterialModel(16, "R13", "SR295", 1);
            addBarMaterialModel(17, "R16", "SR295", 1);
            addBarMaterialModel(18, "R22", "SR295", 1);
            addBarMaterialModel(19, "R25", "SR295", 1);
            addBarMaterialModel(20, "R28", "SR295", 1);
            addBarMaterialModel(21, "R32", "SR295", 1);
            addBarMaterialModel(22, "U6.2", "SBPD1275", 1);
            addBarMaterialModel(23, "U7.1", "SBPD1275", 1);
            addBarMaterialModel(24, "U9.0", "SBPD1275", 1);
            addBarMaterialModel(25, "U10.7", "SBPD1275", 1);
            addBarMaterialModel(26, "U12.6", "SBPD1275", 1);
            addBarMaterialModel(27, "RB6.2", "SBPDN1275", 1);
            addBarMaterialModel(28, "RB7.1", "SBPDN1275", 1);
            addBarMaterialModel(29, "RB9.0", "SBPDN1275", 1);
            addBarMaterialModel(30, "RB10.7", "SBPDN1275", 1);
            addBarMaterialModel(31, "RB12.6", "SBPDN1275", 1);
            addBarMaterialModel(32, "S6", "KSS785", 1);
            addBarMaterialModel(33, "S8", "KSS785", 1);
            addBarMaterialModel(34, "S10", "KSS785", 1);
            addBarMaterialModel(35, "S13", "KSS785", 1);
            addBarMaterialModel(36, "S16", "KSS785", 1);
            addBarMaterialModel(37, "R19", "SR295", 1);
            addBarMaterialModel(38, "UD10", "UB785", 1);
            addBarMaterialModel(39, "UD13", "UB785", 1);
            addBarMaterialModel(40, "UD16", "UB785", 1);
            addBarMaterialModel(41, "K10", "KW785", 1);
            addBarMaterialModel(42, "K13", "KW785", 1);
            addBarMaterialModel(43, "K16", "KW785", 1);
            addBarMaterialModel(44, "UHD10", "SHD685", 1);
            addBarMaterialModel(45, "UHD13", "SHD685", 1);
            addBarMaterialModel(46, "UHD16", "SHD685", 1);
            addBarMaterialModel(47, "MD10", "MK785", 1);
            addBarMaterialModel(48, "MD13", "MK785", 1);
            addBarMaterialModel(49, "MD16", "MK785", 1);
        }

        /// <summary>
        /// 主筋材料の追加
        /// </summary>
        /// <param name="nNo"></param>
        /// <param name="strDiameter"></param>
        /// <param name="strMaterial"></param>
        /// <param name="nMark"></param>
        private void addBarMaterialModel(int nNo, string strDiameter, string strMaterial, int nMark)
        {
            //同一番号検索
            if (ModelList.Exists(model =>
            {
                // Only Db002 records are compared, so a steel record with the same No does not
                // block a bar record.
                bool bFind = false;

                Db002_AspModelMaterialBar modelBar = model as Db002_AspModelMaterialBar;
                if (modelBar == null)
                {
                    return bFind;
                }

                if (modelBar.No != nNo)
                {
                    return bFind;
                }

                bFind = true;
                
                return bFind;
            }) == false)
            {

                AspBarMaterial = new Db002_AspModelMaterialBar();
                AspBarMaterial.DiameterName = strDiameter;

                //鉄筋記号と径の抽出
                Regex rgDia = new Regex(@"(?<firstType>[A-Z]+)(?<firstDiameter>[.0-9]+)");


                // Defaults used when the name does not match the pattern: type code 0 and diameter
                // 0, which later stores Diameter 0.
                int nTypeBar = 0;
                double rDia = 0;
                string strMatchType = "";

                // The greedy letter group takes every leading capital. For example, "UD10" yields
                // "UD" and 10, "RB6.2" yields "RB" and 6.2, and "D19" yields "D" and 19.
                Match mhDia = rgDia.Match(strDiameter);

                if (mhDia.Success)
                {
                    //鉄筋記号の抽出
                    strMatchType = mhDia.Groups["firstType"].Value;
                    // Letter groups outside the switch, such as "UD", "UHD", "MD" and "K", come
                    // back as 0, the same code as "D".
                    nTypeBar = getBarTypeNo(strMatchType);

                    //径の抽出
                    rDia = double.Parse(mhDia.Groups["firstDiameter"].Value);

                    rDia = Math.Round(rDia, 2);
                }

                //鉄筋種別と強度の抽出(SD385/SD390)
                int nStrengthMaterial = 0;
                Regex rgMaterial = new Regex(@"(?<type>[A-Z]+)(?<strength>[.0-9]+)(?<option>[A-Z]*)");
                // The strength group reads the digits after the grade letters: 345 from "SD345",
                // 295 from "SD295A" (the trailing A goes to option) and 1275 from "SBPD1275".
                // Without a match the strength stays 0, and every strength value below is 0.
                mhDia = rgMaterial.Match(strMaterial);

                if (mhDia.Success)
                {
                    nStrengthMaterial = int.Parse(mhDia.Groups["strength"].Value);
                }


                double rStrengthShortD = 0;
                double rStrengthShort = 0;
                double rStrengthLongD = 0;
                double rStrengthLong = 0;

                //梁の主筋等 
                if (nTypeBar == 0)
                {
                    // Type code 0 covers D bars and the other letters mapped to 0. With grade
                    // figure F, the first value is F/1.5 capped at 215 for diameters up to 28, and
                    // at 195 above that. SD345 gives 230 before capping, so D19 gets 215 and D29
                    // gets 195. SD295A gives about 196.67, which is below the 215 cap for D10.
                    if (rDia <= 28)
                    {
                        rStrengthShortD = Math.Min(nStrengthMaterial / 1.5, 215);
                    }
                    else
                    {
                        rStrengthShortD = Math.Min(nStrengthMaterial / 1.5, 195);
                    }
                }
                //スタラップ等
                else if (nTypeBar == 1)
                {
                    // Type code 1 (R bars) caps F/1.5 at 155, so SR235 gives 155 instead of about
                    // 156.67. Codes 2, 3 and 4 leave the first value at 0.
                    rStrengthShortD = Math.Min(nStrengthMaterial / 1.5, 155);
                }

                // The second value applies the 195 cap to every bar type, and the third and fourth
                // values take F unchanged. For SD345 this gives 195, 345 and 345.
                rStrengthShort = Math.Min(nStrengthMaterial / 1.5, 195);
                rStrengthLongD = nStrengthMaterial;
                rStrengthLong = nStrengthMaterial;


                //Db002_AspModelMaterialBarの作成
                AspBarMaterial.No = nNo;
                AspBarMaterial.MaterialName = strMaterial;
                AspBarMaterial.Mark = nMark;
                // Recomputed from the same letter group as nTypeBar, so it holds the same code. It
                // is computed from an empty string, giving 0, when the name did not match.
                AspBarMaterial.Type = getBarTypeNo(strMatchType);
                AspBarMaterial.DiameterName = strDiameter;
                // Diameter is kept as an integer in tenths: D19 becomes 190 and U10.7 becomes 107,
                // and the cast drops anything past the first decimal.
                AspBarMaterial.Diameter = (int)(rDia * 10);

                // A new Db002 record's StrengthArray must already have at least four slots, since
                // indices 0 to 3 are written without sizing it.
                AspBarMaterial.StrengthArray[0] = rStrengthShortD;
                AspBarMaterial.StrengthArray[1] = rStrengthShort;
                AspBarMaterial.StrengthArray[2] = rStrengthLongD;
                AspBarMaterial.StrengthArray[3] = rStrengthLong;
                

                // Added only inside the no-duplicate branch, so an existing record with this
                // number is never replaced or updated.
                ModelList.Add(AspBarMaterial);
            }

            return;
        }

        /// <summary>
        /// 鉄筋記号による種別の文字検索
        /// </summary>
        /// <param name="strTypeBar"></param>
        /// <returns></returns>
        private int getBarTypeNo(string strTypeBar)
        {
            // Any letter group not listed, including the empty string, falls back to 0.
            int nBarTypeNo = 0;
            
            switch (strTypeBar)
            {
                case "D":
                    nBarTypeNo = 0;
                    break;
                case "R":
                    nBarTypeNo = 1;
                    break;
                case "S":
                    nBarTypeNo = 2;
                    break;

                case "U":
                    nBarTypeNo = 3;
                    break;

                case "RB":
                    nBarTypeNo = 4;
                    break;
            }

            return nBarTypeNo;
        }

        /// <summary>
        /// デフォルト鉄骨材料の追加
        /// </summary>
        private void addDefaultSteelMaterials()
        {
            // Numbers run 1 to 29. Each name is split into letters, digits and trailing letters to
            // pick its strength values.
            addSteelMaterialModel(1, "SS400");
            addSteelMaterialModel(2, "SS490");
            addSteelMaterialModel(3, "SS540");
            addSteelMaterialModel(4, "SN400");
            addSteelMaterialModel(5, "SN490");
            addSteelMaterialModel(6, "SM400");
            addSteelMaterialModel(7, "SMA400");
            addSteelMaterialModel(8, "STK400");
            addSteelMaterialModel(9, "STKR400");
            addSteelMaterialModel(10, "STKN400");
            addSteelMaterialModel(11, "SM490");
            addSteelMaterialModel(12, "SMA490");
            addSteelMaterialModel(13, "STK490");
            addSteelMaterialModel(14, "STKR490");
            addSteelMaterialModel(15, "STKN490");
            addSteelMaterialModel(16, "SM520");
            addSteelMaterialModel(17, "BCP235");
            addSteelMaterialModel(18, "BCP325");
            addSteelMaterialModel(19, "BCR295");
            addSteelMaterialModel(20, "SNR400");
            addSteelMaterialModel(21, "SNR490");
            addSteelMaterialModel(22, "ABR400");
            addSteelMaterialModel(23, "ABR490");
            addSteelMaterialModel(24, "ABM400");
            addSteelMaterialModel(25, "ABM490");
            addSteelMaterialModel(26, "BCP325T");
            addSteelMaterialModel(27, "UBCR365");
            addSteelMaterialModel(28, "TMCP325");
            addSteelMaterialModel(29, "TMCP355");
        }

        /// <summary>
        /// 鉄骨材料モデルの追加
        /// </summary>
        /// <param name="nNo"></param>
        /// <param name="strMaterial"></param>
        private void addSteelMaterialModel(int nNo, string strMaterial)
        {
            //同一番号検索
            if (ModelList.Exists(model =>
            {
                bool bFind = false;
               
                // Only steel records are compared, so a bar record with the same No does not block
                // a steel record.
                Db003_AspModelMaterialSteel modelSteel = model as Db003_AspModelMaterialSteel;
                if (modelSteel == null)
                {
                    return bFind;
                }

                if (modelSteel.No != nNo)
                {
                    return bFind;
                }

                bFind = true;
                
                return bFind;
            }) == false)
            {
                


                AspSteelMaterial = new Db003_AspModelMaterialSteel();
                AspSteelMaterial.No = nNo;
                AspSteelMaterial.MaterialName = strMaterial;

                // Unlike the bar pattern, the strength group accepts digits only. "BCP325T" splits
                // into "BCP", "325" and option "T".
                Regex rgMaterial = new Regex(@"(?<type>[A-Z]+)(?<strength>[0-9]+)(?<option>[A-Z]*)");
                string strMatchStength = "";
                string strMatchType = "";
                Match mhDia = rgMaterial.Match(strMaterial);
                if (mhDia.Success)
                {
                    strMatchType = mhDia.Groups["type"].Value;
                    strMatchStength = mhDia.Groups["strength"].Value;
                    string strMatchOption = mhDia.Groups["option"].Value;

                    // The BCP check comes first, so BCP grades take their own figure as the first
                    // value and 0 for the other two. BCP325 and BCP325T both get 325, 0, 0 before
                    // the figure-based branches below are reached.
                    if (strMatchType == "BCP")
                    {
                        AspSteelMaterial.StrengthArray[0] = int.Parse(strMatchStength);
                        AspSteelMaterial.StrengthArray[1] = 0;
                        AspSteelMaterial.StrengthArray[2] = 0;
                    }
                    else if (strMatchType == "SS" && strMatchStength == "490")
                    {
                        // SS490 is singled out before the general 490 branch, so it gets 275, 255,
                        // 255. SM490, SN490, STK490 and the other 490 grades get 325, 295, 295.
                        AspSteelMaterial.StrengthArray[0] = 275;
                        AspSteelMaterial.StrengthArray[1] = 255;
                        AspSteelMaterial.StrengthArray[2] = 255;
                    }
                    else if (strMatchStength == "490")
                    {
                        AspSteelMaterial.StrengthArray[0] = 325;
                        AspSteelMaterial.StrengthArray[1] = 295;
                        AspSteelMaterial.StrengthArray[2] = 295;
                    }
                    else if (strMatchStength == "400")
                    {
                        // All 400 grades share 235, 215, 215 whatever their letters, for example
                        // SS400, SNR400 and ABM400.
                        AspSteelMaterial.StrengthArray[0] = 235;
                        AspSteelMaterial.StrengthArray[1] = 215;
                        AspSteelMaterial.StrengthArray[2] = 215;
                    }
                    else if (strMatchStength == "520")
                    {
                        AspSteelMaterial.StrengthArray[0] = 355;
                        AspSteelMaterial.StrengthArray[1] = 335;
                        AspSteelMaterial.StrengthArray[2] = 325;
                    }
                    else if (strMatchStength == "540")
                    {
                        // Only SS540 reaches this branch in the default list; it gets 375, with
                        // the other two values 0.
                        AspSteelMaterial.StrengthArray[0] = 375;
                        AspSteelMaterial.StrengthArray[1] = 0;
                        AspSteelMaterial.StrengthArray[2] = 0;
                    }

                    // Grades whose figure fits no branch, such as BCR295, UBCR365, TMCP325 and
                    // TMCP355, are still added, with StrengthArray left as the new record holds
                    // it. A name that fails the pattern is not added at all.
                    ModelList.Add(AspSteelMaterial);
                }


            }
            return;
        }


        #endregion
    }
}
