/*
 * Keeps converted visualization models grouped by their runtime type, each group in a list that
 * numbers models as they are added. Section model types take their numbers from one static counter
 * shared by every list and manager, while other types count within their own list. A list for a
 * type is created the first time that type is added or looked up. StbInfSection carries the
 * per-section names and numbers that the sequence classes read when they build records.
 */
using AspDataBase.Model;
using System;
using System.Collections.Generic;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Model {
    public class StbInfSection {
        public int StbSectionId { get; set; }
        public AbstStbModelSec SectionModel { get; set; }
        /// <summary>
        /// Returns an empty string rather than null when no section model is attached.
        /// </summary>
        public string StbSectionName {
            get {
                string ret = string.Empty;
                if (!(SectionModel is null)) {
                    ret = SectionModel.Name;
                }
                return ret;
            }
        }
        public AspModelAbst.TypeMember MemberType { get; set; }
        public int StoryId { get; set; }
        public int LayerNo { get; set; }
        public string AspCommonSectionName { get; set; }
        public int AspEachSectionNo { get; set; }
        /// <summary>
        /// Puts the layer number in front of the common name, so LayerNo 2 with "C1" gives "2C1".
        /// </summary>
        public string AspEachSectionName { get { return LayerNo.ToString() + AspCommonSectionName; } }
        public int AspCommonSectionNo { get; set; }
    }
    // .stbファイルの断面リストを保持するクラス。
    public class StbLstSection : List<StbInfSection> { }

    // 部材毎のAsp可視化データベースモデルを管理する。
    public class StbMngLstNoModel : Dictionary<Type, StbLstNoModel> {

        /// <summary>
        /// Files the model under its runtime type, so a model passed through a base-typed reference
        /// still lands in the list of its concrete type.
        /// </summary>
        public int AddModel(AspModelAbst modelAsp) {
            Type type = modelAsp.GetType();
            return getModelNoMng(type).AddModel(modelAsp);
        }
        /// <summary>
        /// Drops the whole list for that type along with its counter; the static section counter is
        /// untouched.
        /// </summary>
        public void RemoveModel(Type typeModelAsp) {
            Remove(typeModelAsp);
        }

        // 断面データベースモデルには通芯がない。
        // 通芯の部材リストとは別に番号を割り振る
        public static int MaxSectionNo { get; internal set; }

        // 指定した可視化データベースモデルを取得する。
        public AspModelAbst FindModel(AspModelAbst modelAsp) {
            Type type = modelAsp.GetType();
            return getModelNoMng(type).FindModel(modelAsp);
        }
        /// <summary>
        /// The type passed in selects the list directly, so it must be the concrete API model type
        /// the record was added under.
        /// </summary>
        public AspModelAbst FindApiModel(Type typeModelApi, int idMember) {
            return getModelNoMng(typeModelApi).FindApiModel(idMember);
        }

        /// <summary>
        /// Creates an empty list the first time a type is seen, so a lookup on a new type also adds
        /// an empty entry.
        /// </summary>
        private StbLstNoModel getModelNoMng(Type typeModelAsp) {
            if (!ContainsKey(typeModelAsp)) {
                Add(typeModelAsp, new StbLstNoModel());
            }
            return this[typeModelAsp];
        }
    }
    /// <summary>
    /// Numbers models as they are added, and finds them by equality or by the first integer slot of
    /// an API record.
    /// </summary>
    public class StbLstNoModel : AspLstModel {

        // Getter/Setter
        // 最大の番号
        private int MaxNo { get; set; }
        /// <summary>
        /// Types are compared exactly against the nine section types below, so a subclass of one of
        /// them counts as non-section and uses this list's own MaxNo.
        /// </summary>
        public int AddModel(AspModelAbst model) {

            Type type = model.GetType();
            bool isSectionModel = false;

            if (type == typeof(Db047_AspModelSectionColumn) ||
            type == typeof(Db062_AspModelSectionGirder) ||
            type == typeof(Db082_AspModelSectionWall) ||
            type == typeof(Db078_AspModelSectionBrace) ||
            type == typeof(Db080_AspModelSectionSlab) ||
            type == typeof(Db091_AspModelSectionPile) ||
            type == typeof(Db096_AspModelSectionFoundationStrip) ||
            type == typeof(Db105_AspModelSectionTanzaiSteel) ||
            type == typeof(Db087_AspModelSectionFoundation)) {
                isSectionModel = true;
            }
            // 断面モデルの場合は専用のカウンターで加算する。
            if (isSectionModel) {
                // The counter advances on every add, even when the model brings its own number.
                // With the counter at 3, No 0 becomes 4, No 10 lifts the counter to 10, and No 2
                // stays 2 while the counter ends at 4.
                StbMngLstNoModel.MaxSectionNo++;
            
                if (model.No <= 0) {
                    model.No = StbMngLstNoModel.MaxSectionNo;
                } else if (model.No > StbMngLstNoModel.MaxSectionNo) {
                    StbMngLstNoModel.MaxSectionNo = model.No;
                }
            } else {
                MaxNo++;
                if (model.No <= 0) {
                    model.No = MaxNo;
                } else if (model.No > MaxNo) {
                    MaxNo = model.No;
                }
            }
            Add(model);
            // The value returned is this list's own counter, which adding a section model does not
            // change.
            return MaxNo;
        }

        public AspModelAbst FindModel(AspModelAbst modelAsp) {
            return Find(model => {
                bool isRet = false;
                // Uses the model's Equals, so the match is by reference unless the model type
                // overrides it.
                if (model.Equals(modelAsp)) {
                    isRet = true;
                }
                return isRet;
            });
        }
        public AspModelAbst FindApiModel(int idMember) {
            return Find(model => {
                bool isRet = false;
                AspModelApi api = model as AspModelApi;
                if (!(api is null)) {
                    // Only models that are AspModelApi are tested, and the member id is compared
                    // with their first integer slot.
                    if (api.IntDataArray[0] == idMember) {
                        isRet = true;

                    }
                }
                return isRet;
            });
        }
    }
}
