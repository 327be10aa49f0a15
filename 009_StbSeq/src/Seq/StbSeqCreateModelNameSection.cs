/*
 * Writes the section name records and their display order from the collected section list. One
 * record stores the largest per-layer section number. Further records name each common section per
 * member type and each per-layer section. Finally, every named section record in the model list
 * gets an order number within its member type.
 */
using System.Linq;
using AspDataBase.Model;
using StbSeq.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Text.RegularExpressions;

namespace StbSeq.Seq {
    public class StbSeqCreateModelNameSection : StbSeqCreateModelAbst {

        protected override bool onDo() {
            bool ret = true;
            // Stays 0 when the section list is empty.
            int maxNo = 0;
            foreach (StbInfSection inf in ModelMng.SectionList) {
                if (inf.AspEachSectionNo > maxNo) {
                    maxNo = inf.AspEachSectionNo;
                }
            }

            // 断面番号の最大値の設定
            var model = new Db010_AspModelNameSection();
            model.No = 0;
            // The largest per-layer number is carried in the MemberType field, cast from an int.
            model.MemberType = (AspModelAbst.TypeMember)maxNo; 
            ModelMng.AddModel(model);

            // 断面配置図ＣＯＭＯＭ名の設定
            model.No = 0;
            // Groups by the common name joined with the member type text, so the same name on two
            // member types stays in separate groups. The query runs again each time it is
            // enumerated below.
            var group = ModelMng.SectionList.GroupBy(inf => inf.AspCommonSectionName + inf.MemberType.ToString());
            foreach (var item in group) {
                var inf = item.First();
                model = new Db010_AspModelNameSection();
                // The group's first entry supplies the common number and name, and 1000 is added
                // to its member type.
                model.No = inf.AspCommonSectionNo;
                model.Name = inf.AspCommonSectionName;
                model.MemberType = inf.MemberType + 1000;
                ModelMng.AddModel(model);
            }

            // 断面配置図の設定
            foreach (var item in group) {
                foreach (var inf in item) {
                    // Entries whose per-layer number is 0 get no per-layer record.
                    if (inf.AspEachSectionNo != 0) {
                        model = new Db010_AspModelNameSection();
                        model.No = inf.AspEachSectionNo;
                        model.Name = inf.AspEachSectionName;
                        model.MemberType = inf.MemberType + 1000;
                        ModelMng.AddModel(model);
                    }
                }
            }

            // 部材データベースの断面表示順を作る。
            var typeGroup = ModelMng.ModelList
                .FindAll(aspModel => {
                    bool isNamed = false;
                    Db010_AspModelNameSection m010 = aspModel as Db010_AspModelNameSection;
                    if (m010 != null) {
                        if (m010.Name != null) {
                            isNamed = true;
                        }
                    }
                    return isNamed;
                })
                .GroupBy(inf => (inf as Db010_AspModelNameSection).MemberType);
            // Order numbers restart at 1 for each member type and follow the order in which the
            // records sit in the model list.
            foreach (var type in typeGroup) {
                int cnt = 1;
                foreach (var m in type) {
                    Db010_AspModelNameSection modelSec = m as Db010_AspModelNameSection;
                    if (modelSec != null) {
                        int sortCnt = cnt;
                        Db011_AspModelOrder modelOrder = new Db011_AspModelOrder();
                        modelOrder.MemberType = modelSec.MemberType;
                        modelOrder.No = modelSec.No;
                        Regex check = new Regex(@"(^[0-9]+)");
                        // Names that start with a digit get a negative order: "2C1" in third place
                        // gets -3, while "C1" in that place gets 3.
                        if(check.Match(modelSec.Name).Success) {
                            sortCnt *= -1;
                        
                        }
                        modelOrder.Order = sortCnt;
                        modelOrder.Dummy = 0;
                        ModelMng.AddModel(modelOrder);
                        cnt++;
                    }
                }
            }
            return ret;
        }
    }
}
