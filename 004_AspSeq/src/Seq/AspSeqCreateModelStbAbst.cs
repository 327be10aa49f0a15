/*
 * Base class for turning ASP model data into ST_BRIDGE structural data: Do runs the virtual onDo,
 * which derived converters override, and the protected helpers serve that work. The helpers read
 * from ModelMng (its Doc geometry, node/layer/axis/section lists and material lookups) and write
 * newly created nodes into StBridgeMngModel's node list, so both properties must be set before the
 * helpers run. New node ids come from the static ST_BRIDGE.MaxId counter and member ids from
 * ModelMng.MaxMemberId, each incremented once per item created. The other helpers compute section
 * offsets, concrete strength strings and bar diameter names, write log entries and normalize
 * angles.
 */
using System;
using System.Linq;

using AspDataBase.Model;
using AspSeq.Model;
using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

using static DordeVex.Framework.ObviVo;
using TalnoVo;

namespace AspSeq.Seq
{
    /// <summary>構造データへ変換クラスの基底クラス</summary>
    public class AspSeqCreateModelStbAbst
    {
        #region Public プロパティ

        /// <summary>モデル情報</summary>
        public AspMngModel ModelMng { get; set; }

        /// <summary>ＡＳＰデータベースモデル</summary>
        public AspModelAbst AspModel { get; set; }

        /// <summary>モデルを一括管理したモデル</summary>
        public ST_BRIDGE StBridgeMngModel { get; set; }

        #endregion

        #region Public メソッド

        /// <summary>実行処理</summary>
        /// <returns>falseの場合、処理不可</returns>
        public bool Do()
        {
            // Derived classes return false from onDo when the conversion cannot be carried out.
            return onDo();
        }

        /// <summary>実行処理</summary>
        /// <returns>falseの場合、処理不可</returns>
        protected virtual bool onDo()
        {
            // The base implementation converts nothing and reports success.
            return true;
        }

        #endregion

        #region Protected メソッド

        /// <summary>階数取得</summary>
        protected int getFloorNo(int nNoLayer)
        {
            // The floor is the remainder of the absolute layer number divided by ConstForSubLayer,
            // so negative layer numbers give the same floor as positive ones; a result of 0 marks
            // a sub-layer, which is resolved below.
            int nFloorNo = Math.Abs(nNoLayer) % AspMngModel.ConstForSubLayer;
            // 副層は再検索
            if (nFloorNo == 0)
            {
                // Starting at MaxValue lets the first main layer found win, after which only a
                // layer with a lower Position replaces it; if no main layer exists, the floor
                // stays 0.
                double dPositionTmp = Double.MaxValue; // 2010/02/10

                foreach (AspModelAbst model in ModelMng.ModelList)
                {
                    // The exact type comparison skips any class derived from Db012_AspModelLayer.
                    if (model.GetType() == typeof(Db012_AspModelLayer))
                    {
                        Db012_AspModelLayer modelLayer = model as Db012_AspModelLayer;
                        // 主層かつ
                        // 一番下にある制震レイアウトの階数
                        if (modelLayer.Id == 1 && dPositionTmp > modelLayer.Position) // 2010/02/10
                        {
                            dPositionTmp = modelLayer.Position; // 2010/02/10
                            nFloorNo = modelLayer.FloorNo;
                        }
                    }
                }
            }
            return nFloorNo;
        }

        /// <summary>節点オブジェクト</summary>
        protected StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode getNodeModel(int nNoLayer, int nNoAxis0, int nNoAxis1)
        {
            // Stays null when Doc has no point for this layer and axis pair, so callers must
            // handle a null node.
            StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode nodeModel = null;
            // 指定座標に節点がなければ、作る
            KsPoint3d ptNode = ModelMng.Doc.GetNodePoint(nNoLayer, nNoAxis0, nNoAxis1);
            if (ptNode != null)
            {
                // モデル管理リストをターゲットにする    // 2012/10/05
                AspInfNode infNode = ModelMng.NodeList.Find(ptNode.X, ptNode.Y, ptNode.Z);
                // Lookup is by exact coordinates, so every member meeting at the same point shares
                // one node and one StbNode.
                if (infNode == null)
                {
                    // The node is added to NodeList before anything else, so later calls for the
                    // same point find it and create nothing new.
                    infNode =
                        new AspInfNode()
                        {
                            X = ptNode.X,
                            Y = ptNode.Y,
                            Z = ptNode.Z
                        };
                    ModelMng.NodeList.Add(infNode);

                    // レイヤー情報
                    AspInfLayer infLayer = ModelMng.LayerList.Find(nNoLayer);
                    // If the layer or an axis is not registered, that link is skipped and the node
                    // is still created.
                    if (infLayer != null)
                    {
                        infLayer.NodeList.Add(infNode);
                    }

                    // 通り芯情報１
                    AspInfAxis infAxis0 = ModelMng.AxisList.Find(nNoAxis0, nNoLayer);
                    if (infAxis0 != null)
                    {
                        infAxis0.NodeList.Add(infNode);
                    }

                    // 通り芯情報２
                    AspInfAxis infAxis1 = ModelMng.AxisList.Find(nNoAxis1, nNoLayer);
                    if (infAxis1 != null)
                    {
                        infAxis1.NodeList.Add(infNode);
                    }

                    // The static counter is incremented before use, so if MaxId is 10 the new node
                    // gets id 11.
                    ST_BRIDGE.MaxId++;

                    nodeModel =
                        new StbDataBase.NSXml.NSST_BRIDGE.NSStbModel.StbNode()
                        {
                            X = ptNode.X,
                            Y = ptNode.Y,
                            Z = ptNode.Z,
                            NodeKind = StbNode.EnumKindNode.OTHER,
                            MemberIdString = null,
                            Id = ST_BRIDGE.MaxId,
                        };
                    // Keeping the StbNode on the node record makes later lookups at these
                    // coordinates return this same object.
                    infNode.NodeModel = nodeModel;

                    // 構造データモデル - 節点
                    StBridgeMngModel.Root_StbModel.StbNodes.Add(nodeModel);
                }

                // For a node that already existed, its stored StbNode is returned and nothing is
                // added to the structural model.
                nodeModel = infNode.NodeModel;
            }
            return nodeModel;
        }

        /// <summary>部材始終端取得</summary>
        protected bool getMemberPoint(Type typeModelAsp, int nNoLayer, int nNoAxis, int[] aryNoAxis,
            KsPoint3d ptStart, KsPoint3d ptEnd)
        {
            // Forwards to Doc; the caller passes in new ptStart and ptEnd objects, which this call
            // is expected to fill, and reads them only when it returns true.
            return ModelMng.Doc.GetMemberPoint(typeModelAsp, nNoLayer, nNoAxis, aryNoAxis, ptStart, ptEnd);
        }

        /// <summary>部材始終端取得</summary>
        protected bool getMemberPoint(Type typeModelAsp, int[] aryNoLayer, int[] aryNoAxis, 
            KsPoint3d ptStart, KsPoint3d ptEnd)
        {
            // Two-layer form, used when a member spans from one layer to another on the same axis
            // pair.
            return ModelMng.Doc.GetMemberPoint(typeModelAsp, aryNoLayer, aryNoAxis, ptStart, ptEnd);
        }

        /// <summary>断面位置オフセット算出</summary>
        protected KsPoint getOffset(Type typeModelAsp, int nNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            KsPoint ptOffset = null;

            // 節点位置取得
            KsPoint3d ptNodeStart = ModelMng.Doc.GetNodePoint(nNoLayer, nNoAxis, aryNoAxis[0]);
            KsPoint3d ptNodeEnd = ModelMng.Doc.GetNodePoint(nNoLayer, nNoAxis, aryNoAxis[1]);

            // 部材始終端取得
            KsPoint3d ptStart = new KsPoint3d();
            KsPoint3d ptEnd = new KsPoint3d();
            // Returns null when the member's end points cannot be obtained.
            if (getMemberPoint(typeModelAsp, nNoLayer, nNoAxis, aryNoAxis, ptStart, ptEnd))
            {
                ptOffset = getOffset(ptNodeStart, ptNodeEnd, ptStart, ptEnd);
            }

            return ptOffset;
        }

        /// <summary>断面位置オフセット算出</summary>
        protected KsPoint getOffset(Type typeModelAsp, int[] aryNoLayer, int[] aryNoAxis)
        { 
            KsPoint ptOffset = null;

            // 節点位置取得
            KsPoint3d ptNodeStart = ModelMng.Doc.GetNodePoint(aryNoLayer[0], aryNoAxis[0], aryNoAxis[1]);
            KsPoint3d ptNodeEnd = ModelMng.Doc.GetNodePoint(aryNoLayer[1], aryNoAxis[0], aryNoAxis[1]);

            // 部材始終端取得
            KsPoint3d ptStart = new KsPoint3d();
            KsPoint3d ptEnd = new KsPoint3d();
            if (getMemberPoint(typeModelAsp, aryNoLayer, aryNoAxis, ptStart, ptEnd))
            {
                ptOffset = getOffset(ptNodeStart, ptNodeEnd, ptStart, ptEnd);
            }

            return ptOffset;
        }

        /// <summary>断面位置オフセット算出</summary>
        private KsPoint getOffset(KsPoint3d ptNodeStart, KsPoint3d ptNodeEnd, KsPoint3d ptStart, KsPoint3d ptEnd)
        {
            // A plane through the midpoint of the node line, with that line as its normal, cuts
            // the member line; the offset is the vector from the midpoint to that cut point.
            KsPoint3d ptPlaneOrg = (ptNodeStart + ptNodeEnd) / 2;
            KsPoint3d ptPlaneVec = ptNodeEnd - ptNodeStart;

            // 節点中点と法線ベクトルから平面作る
            KsPlane plnNodeMid = new KsPlane(ptPlaneOrg, ptPlaneVec);

            // 交点計算
            KsLine3d line = new KsLine3d(ptStart, ptEnd);
            KsPoint3d ptOffset = plnNodeMid.GetIntersectPoint(line) - ptPlaneOrg;

            // 節線に対して、平面上で計算
            KsPoint ptOffset2 = new KsPoint();

            // Horizontal length of the node line; a non-zero value means the line is not vertical,
            // and the offset is expressed in the cutting plane's own axes.
            double dLengthNode = Math.Sqrt(ptPlaneVec.X * ptPlaneVec.X + ptPlaneVec.Y * ptPlaneVec.Y);
            if (dLengthNode > 0)
            {
                // Y rescales the vertical part of the offset by total over horizontal length; for
                // a node vector (3,0,4) and offset Z 0.6, Y = 0.6 * 5 / 3 = 1.0, and X is the
                // remaining length, so X is never negative.
                double dLengthOffset = ptPlaneVec.Length;

                ptOffset2.Y = ptOffset.Z * dLengthOffset / dLengthNode;
                ptOffset2.X = Math.Sqrt(ptOffset.Length * ptOffset.Length - ptOffset2.Y * ptOffset2.Y);
            }
            else
            {
                // For a vertical node line the cutting plane is horizontal, so the global X and Y
                // offsets are used directly.
                ptOffset2.X = ptOffset.X;
                ptOffset2.Y = ptOffset.Y;
            }

            return ptOffset2;
        }

        /// <summary>部材ＩＤの生成</summary>
        protected int createMemberId(AspModelAbst modelMember)
        {
            // A null member returns 0 without consuming an id; otherwise, if MaxMemberId is 5, the
            // member gets 6.
            int nId = 0;
            if (modelMember == null)
                return nId;

            ModelMng.MaxMemberId++;
            nId = ModelMng.MaxMemberId;

            return nId;
        }

        /// <summary>モデル情報(Asp)から部材タイプ名算出</summary>
        private Type getMemberModelType(AspModelAbst modelMember)
        {
            // Maps exact ASP member types to structural element types and returns null for any
            // other type.
            Type typeMemberSeq = null;
            if (modelMember == null)
                return typeMemberSeq;

            Type type = modelMember.GetType();
            if (type == typeof(Db024_AspModelMemberColumn))
            {
                typeMemberSeq = typeof(StbColumn);
            }

            if (type == typeof(Db026_AspModelMemberGirder))
            {
                Db026_AspModelMemberGirder modelGirder = modelMember as Db026_AspModelMemberGirder;
                // A girder is a main girder when its section record for layer 1 has a positive
                // LayerNo, otherwise a small beam; the lookup result is dereferenced without a
                // null check.
                if ( ModelMng.GetDb62GirderSectionModel(modelGirder.SectionNo, modelGirder.LayerNo, 1).LayerNo > 0)
                {
                    // 梁
                    typeMemberSeq = typeof(StbGirder);
                }
                else
                {
                    // 小梁
                    typeMemberSeq = typeof(StbBeam);
                }
            }

            if (type == typeof(Db033_AspModelMemberBrace))
            {
                typeMemberSeq = typeof(StbBrace);
            }

            if (type == typeof(Db106_AspModelMemberBraceFloor))
            {
                typeMemberSeq = typeof(StbBrace);
            }

            if (type == typeof(Db035_AspModelMemberWall))
            {
                typeMemberSeq = typeof(StbWall);
            }

            if (type == typeof(Db030_AspModelMemberSlab))
            {
                // スラブタイプ : スラブ
                typeMemberSeq = typeof(StbSlab);
            }

            if (type == typeof(Db041_AspModelMemberFndSlab))
            {
                // スラブタイプ : 基礎スラブ
                typeMemberSeq = typeof(StbSlab);
            }

            if (type == typeof(Db032_AspModelMemberFndFooting))
            {
                typeMemberSeq = typeof(StbFooting);
            }

            if (type == typeof(Db043_AspModelMemberFndStrip))
            {
                typeMemberSeq = typeof(StbStrip_Footing);
            }

            return typeMemberSeq;
        }

        /// <summary>断面情報取得</summary>
        private AspInfSection getSectionInf(AspModelAbst modelSection, bool bOutsideStart=false, bool bOutsideEnd=false)
        {
            // Looks the section up in ModelMng.SectionList by its model, with false passed for
            // both flags.
            return ModelMng.SectionList.Find(modelSection, false, false);
        }

        /// <summary>断面番号取得</summary>
        protected int getSectionId(AspModelAbst modelSection, bool bOutsideStart = false, bool bOutsideEnd = false)
        {
            // 0 means no section was found.
            int nSectionId = 0;
            AspInfSection section = getSectionInf(modelSection, bOutsideStart, bOutsideEnd);
            if(section != null)
            {
                nSectionId = section.Id;
            }

            return nSectionId;
        }

        /// <summary>
        /// Returns the strip-footing section id held on the section record, or 0 when no section is
        /// found.
        /// </summary>
        protected int getStripFndSectionId(AspModelAbst modelSection)
        {
            int nStripFndSectionID = 0;
            AspInfSection section = getSectionInf(modelSection, false, false);
            if (section != null)
            {
                nStripFndSectionID = section.StripFndSectionID;
            }

            return nStripFndSectionID;
        }

        /// <summary>コンクリート材料情報取得</summary>
        protected Db005_AspModelMaterialConcrete getConcreteMaterialModel(AspModelAbst.TypeMember typeMember, int nNoLayer)
        {
            // Tries three lookups in turn: the given member type and layer, then the Null member
            // type on that layer, then the Null member type on layer 0.
            Db005_AspModelMaterialConcrete modelConcreteMaterial = ModelMng.GetDb5ConcreteMaterialModel(typeMember, nNoLayer);
            if (modelConcreteMaterial == null)
            {
                modelConcreteMaterial = ModelMng.GetDb5ConcreteMaterialModel(AspModelAbst.TypeMember.Null, nNoLayer);
            }
            if (modelConcreteMaterial == null)
            {
                modelConcreteMaterial = ModelMng.GetDb5ConcreteMaterialModel(AspModelAbst.TypeMember.Null, 0);
            }

            return modelConcreteMaterial;
        }

        /// <summary>コンクリート強度取得</summary>
        protected string getConcreteStrength(AspModelAbst.TypeMember typeMember, int nNoLayer, int bType)
        {
            string strConcreteStrength = null;

            // コンクリート材料情報取得
            Db005_AspModelMaterialConcrete modelConcreteMaterial = getConcreteMaterialModel(typeMember, nNoLayer);
            if (modelConcreteMaterial != null)
            {
                // F is truncated, so F 24.5 with MaterialType 0 gives "FC24"; any other
                // MaterialType leaves the prefix null and the result is just "24".
                int nF = (int)modelConcreteMaterial.F;
                switch (modelConcreteMaterial.MaterialType)
                {
                    case 0: // 普通
                        strConcreteStrength = "FC";
                        break;
                    case 1: // 軽量
                        strConcreteStrength = "LC";
                        break;
                }
                strConcreteStrength += nF.ToString();
            }
            // Only when no material record was found does the common concrete strength become the
            // result.
            if (strConcreteStrength == null)
            {
                strConcreteStrength = StBridgeMngModel.Root_StbCommon.ConcreteStrentgh;
            }
            return strConcreteStrength;
        }

        /// <summary>システムログのエラー</summary>
        protected void logError(string strMessage)
        {
            // Errors go to the system log under the Exception category with high priority.
            DordeVex.Framework.ObviVo.SystemLog.Log(strMessage,
                Microsoft.Practices.Prism.Logging.Category.Exception,
                Microsoft.Practices.Prism.Logging.Priority.High);
        }

        /// <summary>システムログの情報</summary>
        protected void logInfomation(string strMessage)
        {
            // Information messages use the Info category with low priority.
            SystemLog.Log(strMessage,
                Microsoft.Practices.Prism.Logging.Category.Info,
                Microsoft.Practices.Prism.Logging.Priority.Low);
        }

        /// <summary>鉄筋径名取得</summary>
        protected string getDiameterName(int nNoBarMaterial, int nNoBarMaterialSub = 0)
        {
            // Stays null when the main bar material is missing; the sub name is appended only
            // after a main name exists, and the default sub number 0 is looked up like any other
            // number.
            string strDiameterName = null;

            Db002_AspModelMaterialBar modelMaterial = ModelMng.GetDb2BarMaterialModel(nNoBarMaterial);
            Db002_AspModelMaterialBar modelMaterialSub = ModelMng.GetDb2BarMaterialModel(nNoBarMaterialSub);

            // ミリ表示で表示させるだけなので単なる数値
            if(modelMaterial != null)
            {
                strDiameterName += modelMaterial.DiameterName;
                if (modelMaterialSub != null)
                {
                    strDiameterName += modelMaterialSub.DiameterName;
                }
            }
            return strDiameterName;
        }

        /// <summary>>正規化した角度</summary>
        protected double normalizeDegree(double rDeg)
        {
            // A single 360 shift is applied, so -30 becomes 330 and 400 becomes 40; inputs from
            // -360 to 720 end in 0 to 360, and 360 itself is kept.
            double rNormal = rDeg;

            if (rDeg < 0)
            {
                rNormal = rDeg + 360;
            }
            else if (rDeg > 360)
            {
                rNormal = rDeg - 360;
            }

            return rNormal;
        }

        #endregion
    }
}
