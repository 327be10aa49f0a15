/*
 * Turns one Db043 strip foundation record into a StbStrip_Footing and appends it to the member
 * list. It looks up the terminal record, the section name, and the strip section with its concrete
 * depth. It finds the start and end nodes from LayerNo, AxisNo and the first two entries of
 * AxisNoArray, which must hold at least two entries. If either node is missing, it logs an error
 * and returns false before adding anything. Otherwise it fills the fields and appends the footing,
 * and the result feeds Do's combined return value.
 */
namespace AspSeq.Seq
{
    public class AspSeqCreateModelStbMemberStripFooting : AspSeqCreateModelStbAbst
    {
        /// <summary>
        /// 帯状基礎モデルの作成を行う
        /// </summary>
        /// <returns></returns>
        protected override bool onDo()
        {
            bool ret = true;
            // アスド帯状基礎
            AspDataBase.Model.Db043_AspModelMemberFndStrip modelStripFooting;
            // AspModel reaches this creator through getMemberModelCreateSeq, which maps only Db043
            // records here.
            modelStripFooting = AspModel as AspDataBase.Model.Db043_AspModelMemberFndStrip;
            // アスド帯状基礎端部
            AspDataBase.Model.Db044_AspModelMemberFndStripTerminal modelTerminal;

            // The terminal record is found by layer, axis and the start crossing axis, and it may be
            // null. When it is null, StartLength and EndLength keep their defaults.
            modelTerminal = ModelMng.GetDb44TerminalStripFndMemberModel(modelStripFooting.LayerNo, modelStripFooting.AxisNo, modelStripFooting.AxisNoArray[0]);

            // 帯状基礎ST-BRIDGEモデル作成
            StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbStrip_Footing stbStrip_Footing = new StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbStrip_Footing();
            // 部材名
            stbStrip_Footing.Id = createMemberId(modelStripFooting);
            // 名称
            AspDataBase.Model.Db010_AspModelNameSection supportSection = ModelMng.GetDb10SectionNameModel(modelStripFooting.SectionNo);
            // Without a matching Db010 record, the name keeps its default.
            if (supportSection != null)
            {
                stbStrip_Footing.Name = supportSection.Name;
            }

            // 帯状基礎断面モデル作成
            AspDataBase.Model.Db096_AspModelSectionFoundationStrip wStripFooting = ModelMng.GetDb96StripFndSectionModel(modelStripFooting.SectionNo);
            // SectionId stays unset when no Db096 section matches SectionNo.
            if (wStripFooting != null)
                stbStrip_Footing.SectionId = getStripFndSectionId(wStripFooting);

            // 帯状基礎モデル作成
            StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode startNodeModel = getNodeModel(modelStripFooting.LayerNo, modelStripFooting.AxisNo, modelStripFooting.AxisNoArray[0]);
            StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode endeNodeModel = getNodeModel(modelStripFooting.LayerNo, modelStripFooting.AxisNo, modelStripFooting.AxisNoArray[1]);
            // Both nodes come from the same layer and axis and differ only in the crossing axis
            // taken from AxisNoArray[0] and AxisNoArray[1].
            if (startNodeModel == null || endeNodeModel == null)
            {
                this.logError(string.Format("帯状基礎配置失敗：LayerNo.{0} AxisNo.{1} AxisNo.{2} AxisNo.{3}"
                    , modelStripFooting.LayerNo, modelStripFooting.AxisNo, modelStripFooting.AxisNoArray[0], modelStripFooting.AxisNoArray[1]));
                return false;
            }
            stbStrip_Footing.StartNodeId = startNodeModel.Id;
            stbStrip_Footing.EndNodeId = endeNodeModel.Id;

            // 構造種別（床付層から立ち上がる帯状基礎）
            stbStrip_Footing.StructureKind = StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbStrip_Footing.EnumKindStructureFootingSt.RC;
            // オフセット量（//線中心から底面へ垂直にとった直線を下ろし、配置線と交わる点までの距離をメートル単位で記述。配置線から底面までの高さは、「StbSecStripFoot」要素の「Level」属性で記述）
            stbStrip_Footing.Offset = modelStripFooting.Offset;

            // 種類（帯状基礎体積計算書印刷時必須項目）
            double depth = 0.0;
            // depth stays 0.0 when either the Db096 section or its Db097 concrete record is
            // missing. For example, a concrete Depth of 1.2 gives Level 1.2.
            if (modelStripFooting != null)
            {
                AspDataBase.Model.Db096_AspModelSectionFoundationStrip tmpSectionSrip = ModelMng.GetDb96StripFndSectionModel(modelStripFooting.SectionNo);
                if (tmpSectionSrip != null)
                {
                    AspDataBase.Model.Db097_AspModelSectionFoundationStripConcrete tmpConcrete = ModelMng.GetDb97ConcreteStripFndSectionModel(tmpSectionSrip.ConcreteNo);
                    if (tmpConcrete != null)
                    {
                        depth = tmpConcrete.Depth;
                    }
                }
            }
            // 根入れ深さ（単位はメートル。GL-Xで記述）
            stbStrip_Footing.Level = depth;
            // 端部の値取得
            if (modelTerminal != null)
            {
                // EndLength is set to 0.0 only when a terminal is found. The terminal is looked up
                // at the start crossing axis only.
                stbStrip_Footing.StartLength = modelTerminal.SizePosAlong; 
                stbStrip_Footing.EndLength = 0.0;
            }
            

            // モデルメンバ管理に追加
            StBridgeMngModel.Root_StbModel.MemberMngModel.StripFndMemberModelList.Add(stbStrip_Footing);


            return ret;
        }
    }
}
