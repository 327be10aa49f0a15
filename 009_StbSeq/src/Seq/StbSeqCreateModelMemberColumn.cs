/*
 * Builds one Db024 member column from a StB column and adds it. Layer and axis numbers are copied
 * from the Db113 API column record with the same id; without that record they keep their defaults.
 * Section number, rotation and bottom joint come from the StB data, and the step always returns
 * true.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq
{
    public class StbSeqCreateModelMemberColumn : StbSeqCreateModelAbst
    {
        /// <summary>
        /// 引数に与えられたモデルを処理する固有の定義
        /// </summary>
        protected override bool onDo()
        {
            bool isSuccessful = true;
            StbColumn stbModelColumn = this.StbModel as StbColumn;

            Db113_AspModelApiColumn apiModelColumn =  this.getApiModel(typeof(Db113_AspModelApiColumn), stbModelColumn.Id)
                                                        as Db113_AspModelApiColumn;

            Db024_AspModelMemberColumn newModelColumn = new Db024_AspModelMemberColumn();
            if (apiModelColumn != null)
            {
                newModelColumn.LayerNoArray[0] = apiModelColumn.LayerNoArray[0];
                newModelColumn.LayerNoArray[1] = apiModelColumn.LayerNoArray[1];

                newModelColumn.AxisNoArray[0] = apiModelColumn.AxisNoArray[0];
                newModelColumn.AxisNoArray[1] = apiModelColumn.AxisNoArray[1];

            }

            newModelColumn.SectionNo = this.SectionInf.AspEachSectionNo;
            // Rotate is in degrees and is stored in radians.
            newModelColumn.DirectionX = TalnoVo.KsGeo.Geo.DegToRad(stbModelColumn.Rotate);
            // The bottom joint enum is stored as its integer value.
            newModelColumn.JointPos = (int)stbModelColumn.BottomJoint;
            newModelColumn.JointNoArray[0] = 0;
            // Both joint numbers are always written as 0.
            newModelColumn.JointNoArray[1] = 0;

            this.addModel(newModelColumn);

            return isSuccessful;
        }
    }
}
