/*
 * Builds a steel material record from a material name and fills three strength values from the
 * name's grade. The name is split by a pattern of capitals, then digits, then optional capitals,
 * and fixed values are chosen from the type and the digits. The record is created whenever a name
 * is set, but the result is true only when the pattern matched.
 */
using System.Text.RegularExpressions;
using AspDataBase.Model;

namespace StbSeq.Seq {
    public class StbSeqCreateModelMaterialSteel : StbSeqCreateModelAbst {
        public string MaterialName { private get; set; }
        public Db003_AspModelMaterialSteel SteelMaterialModel { get; private set; }

        protected override bool onDo() {
            bool ret = false;
            // With no name, returns false and leaves SteelMaterialModel as it was.
            if (MaterialName is null) return ret;

            //鋼材格納・名前書式解釈用正規表現
            var rx = new Regex(@"(?<type>[A-Z]+)(?<strength>[0-9]+)(?<option>[A-Z]*)");
            string str_strength = "";
            string str_type = "";
            // Match takes the first run that fits the pattern anywhere in the name, so "SN490B"
            // gives type SN, strength 490 and option B.
            var match = rx.Match(MaterialName);

            if (match.Success) {
                str_type = match.Groups["type"].Value;
                str_strength = match.Groups["strength"].Value;
                string str_option = match.Groups["option"].Value;
                ret = true;
            }

            // Created whether or not the match succeeded.
            SteelMaterialModel = new Db003_AspModelMaterialSteel();
            SteelMaterialModel.MaterialName = MaterialName;

            // Branches are tested in order, so SS490 takes its own values before the general 490
            // branch. BCP uses the parsed digits directly: BCP325 gives 325, and the other two
            // values are 0.
            if (str_type == "BCP") {
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.z] = int.Parse(str_strength);
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.t] = 0;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.td] = 0;

            }
            else if (str_type == "SS" && str_strength == "490") {
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.z] = 275;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.t] = 255;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.td] = 255;


            }
            else if (str_strength == "490") {
                // Any other type with 490, such as SN490B, gets 325, 295 and 295.
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.z] = 325;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.t] = 295;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.td] = 295;
            }
            else if (str_strength == "400") {
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.z] = 235;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.t] = 215;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.td] = 215;
            }
            else if (str_strength == "520") {
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.z] = 355;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.t] = 335;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.td] = 325;

            }
            else if (str_strength == "540") {
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.z] = 375;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.t] = 0;
                SteelMaterialModel.StrengthArray[(int)Db003_AspModelMaterialSteel.Strength.td] = 0;
            }
            // A grade that no branch lists, such as 355, leaves the strength slots as the new
            // record has them.
            return ret;
        }
    }
}
