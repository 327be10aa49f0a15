/*
 * Holds one structure's records and answers lookups by number, layer and axis. Most record kinds
 * are stored by the Add overloads in a lazily created keyed dictionary, under a comma-joined
 * string built by the getKey overloads. Each Get method rebuilds the same key shape to read them
 * back, while a few lookups scan ModelList by type and condition instead. Section lookups first
 * fold the layer number through convertLayerNo. Where an order record points at a section name,
 * they also replace the section and layer with numbers taken from that name and from a matching
 * floor name. GetDb38OpenMemberModels uses Doc to compute the four corner nodes of each wall
 * opening on an axis and keeps those that overlap the given wall.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AspDataBase.Model;
using TalnoVo;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace AspSeq.Model
{
    /// <summary>
    /// 構造物全体の情報を持つ
    /// </summary>
    public class AspMngModel
    {
        /// <summary>
        /// DB全体における各レイヤ間の情報の持ち方を署名している
        /// </summary>
        public static readonly int ConstForSubLayer = 32768;

        // ================================================
        // public プロパティ
        // ================================================

        /// <summary>
        /// DBへの参照
        /// </summary>
        public AspLstModel ModelList { get; set; }

        /// <summary>
        /// 構造物データモデルのキーに共通形をもつクラス毎のリストの辞書
        /// </summary>
        private AspMngDicModel m_modelDicMng;

        /// <summary>
        /// 構造物データモデルのキーに共通形をもつクラス毎のリストの辞書(アクセスプロパティ)
        /// </summary>
        private AspMngDicModel modelDicMng
        {
            // Created on the first read and kept afterwards, so every lookup and Add in this class
            // shares one dictionary. There is no setter, so the dictionary can only be filled
            // through the Add overloads below.
            get
            {
                if (m_modelDicMng == null)
                {
                    m_modelDicMng = new AspMngDicModel();
                }

                return m_modelDicMng;
            }
        }

        /// <summary>
        /// 節点情報のリスト
        /// </summary>
        private AspLstNode m_lstNode;

        /// <summary>
        /// 節点情報のリスト(アクセスプロパティ)
        /// </summary>
        public AspLstNode NodeList
        {
            // Created empty on the first read, and the same instance is returned on every later
            // read, so nodes a caller adds stay visible to later reads.
            get
            {
                if (m_lstNode == null)
                {
                    m_lstNode = new AspLstNode();
                }

                return m_lstNode;
            }
        }

        /// <summary>
        /// 通芯情報のリスト
        /// </summary>
        private AspLstAxis m_lstAxis;

        /// <summary>
        /// 通芯情報のリスト(アクセスプロパティ)
        /// </summary>
        public AspLstAxis AxisList
        {
            // FindNode reads axes from this list by axis and layer number. The list starts empty,
            // so FindNode returns null until axes have been added to it.
            get
            {
                if (m_lstAxis == null)
                {
                    m_lstAxis = new AspLstAxis();
                }

                return m_lstAxis;
            }
        }


        /// <summary>
        /// 階層情報のリスト
        /// </summary>
        private AspLstLayer m_lstLayer;

        /// <summary>
        /// 階層情報のリスト(アクセスプロパティ)
        /// </summary>
        public AspLstLayer LayerList
        {
            // Used by GetDb5ConcreteMaterialModel for layer levels and by ConvertBnoWithZnToZn as
            // the set of floors to match names against. While the list is empty, these find
            // nothing and return null and 0 respectively.
            get
            {
                if (m_lstLayer == null)
                {
                    m_lstLayer = new AspLstLayer();
                }

                return m_lstLayer;
            }
        }


        /// <summary>
        /// Axmauアプリで利用する最大の各部材番号
        /// </summary>
        public int MaxMemberId { get; set; }


        /// <summary>
        /// Backing field for SectionList; it stays null until that property is first read.
        /// </summary>
        private AspLstSection m_lstSection;

        /// <summary>
        /// 断面プロパティ情報(アクセスプロパティ)
        /// </summary>
        public AspLstSection SectionList
        {
            // Created empty on the first read and reused afterwards, like the other lazily built
            // lists.
            get
            {
                if (m_lstSection == null)
                {
                    m_lstSection = new AspLstSection();
                }

                return m_lstSection;
            }
        }

        /// <summary>
        /// Ascal文書データ
        /// </summary>
        public Ascal.AsDoc Doc { get; set; }

        // ================================================
        // public メソッド
        // ================================================
        #region 主に入力画面で使用する特別なAspModelの操作オプション
        public AspLstModelMemberOpenDb38 GetDb38OpenMemberModels(int nNoAxis, 
            List<StbNode> wallLstNodes)
        {
            // Holds only the openings on nNoAxis whose computed box overlaps the wall described by
            // wallLstNodes. wallLstNodes must hold at least one node, because its first entry is
            // read below and in IsWindow_IncludeWall.
            AspLstModelMemberOpenDb38 db38Lst = new AspLstModelMemberOpenDb38();
            // Collects the records whose exact type is Db038 from ModelList. Openings that were
            // only added through Add, and instances of derived classes, are not part of this scan.
            AspLstModel nodeList = this.getModelList(typeof(Db038_AspModelMemberOpen));
            foreach (Db038_AspModelMemberOpen memberOpen in nodeList)
            {
                // Openings on other axes are skipped untouched, so their Nodes keep whatever they
                // held before.
                if (nNoAxis != memberOpen.AxisNo)
                {
                    continue;
                }

                // Index layout: 0 and 1 are the two lower corners and 2 and 3 the corners above
                // them, with 2 over 0 and 3 over 1 until the swap further down.
                StbNode[] openNodes = new StbNode[4];
                // New node objects are made for each opening, so the four nodes stored on one
                // opening are never shared with another opening.
                for (int i = 0; i < openNodes.Length; i++)
                {
                    openNodes[i] = new StbNode();
                }

                // The opening section supplies Width, measured along the wall, and Height. A
                // section must exist for the record's SectionNo, since its Width and Height are
                // read below.
                Db083_AspModelSectionOpen openSec = this.GetDb83OpenSectionModel(memberOpen.SectionNo);
                // The wall line runs from BaseAxisNo to whichever of the two crossing axes is not
                // the base. With AxisNoArray {4, 6} and BaseAxisNo 4, nOtherAxis is 6; with
                // BaseAxisNo 6, it is 4.
                int nOtherAxis = (memberOpen.BaseAxisNo != memberOpen.AxisNoArray[0]) ? memberOpen.AxisNoArray[0] : memberOpen.AxisNoArray[1];
                // Both end points come from Doc at the opening's layer, so Doc must be set before
                // this method is called. p1 is the point that all offsets along the wall are
                // measured from.
                KsPoint3d p1 = this.Doc.GetNodePoint(memberOpen.LayerNo, memberOpen.AxisNo, memberOpen.BaseAxisNo);
                KsPoint3d p2 = this.Doc.GetNodePoint(memberOpen.LayerNo, memberOpen.AxisNo, nOtherAxis);

                // werVec first holds the plan direction from p1 to p2. It is reused further down
                // for the offset from each corner to the first wall node.
                double[] werVec = new double[2];
                werVec[0] = p2.X - p1.X;
                werVec[1] = p2.Y - p1.Y;

                // Plan length only: Z is left out, so the unit vector below stays horizontal.
                double len = System.Math.Sqrt(werVec[0] * werVec[0] + werVec[1] * werVec[1]);
                // Two ends at the same plan position give no direction. Such an opening is left
                // out of the result, and its Nodes are not rewritten.
                if (len == 0)
                    continue;
                werVec[0] /= len;
                werVec[1] /= len;

                // Offsets along the unit vector: the near edge lies Distance from p1 and the far
                // edge lies Distance + Width. Example: p1 (0,0), p2 (10,0), Distance 2 and Width 3
                // give the unit vector (1,0), corners 0 and 2 at x 2, and corners 1 and 3 at x 5.
                double distance = memberOpen.Distance + openSec.Width;
                double dx1 = werVec[0] * memberOpen.Distance;
                double dy1 = werVec[1] * memberOpen.Distance;
                double dx2 = werVec[0] * distance;
                double dy2 = werVec[1] * distance;
                // Corners 0 and 2 share one plan position and corners 1 and 3 share the other, so
                // each pair forms one vertical edge of the opening.
                openNodes[0].X = openNodes[2].X = (float)(p1.X + dx1);
                openNodes[0].Y = openNodes[2].Y = (float)(p1.Y + dy1);
                openNodes[1].X = openNodes[3].X = (float)(p1.X + dx2);
                openNodes[1].Y = openNodes[3].Y = (float)(p1.Y + dy2);
                // Position 0 places the opening from p1.Z upward by Height; any other value hangs
                // it down from p1.Z. Example: p1.Z 3000 and Height 900 give Z 3000 to 3900 for
                // Position 0, and Z 2100 to 3000 otherwise.
                if (memberOpen.Position == 0)
                {
                    openNodes[0].Z = openNodes[1].Z = p1.Z;
                    openNodes[2].Z = openNodes[3].Z = p1.Z + openSec.Height;
                }
                else
                {
                    openNodes[0].Z = openNodes[1].Z = p1.Z - openSec.Height;
                    openNodes[2].Z = openNodes[3].Z = p1.Z;
                }

                // どちらの開口が壁に近い（併用断面が前に来る）
                double[] chkLen = new double[2];

                // Plan distance from the first wall node to each of the two lower corners; the
                // upper corners are not measured.
                for (int i = 0; i < 2; i++)
                {
                    werVec[0] = wallLstNodes[0].X - openNodes[i].X;
                    werVec[1] = wallLstNodes[0].Y - openNodes[i].Y;
                    chkLen[i] = System.Math.Sqrt(werVec[0] * werVec[0] + werVec[1] * werVec[1]);
                }

                // After this swap, corner 0 is the lower corner nearer the first wall node, and a
                // tie keeps the order unchanged. Only 0 and 1 trade places, while 2 and 3 keep
                // their positions. Continuing the example with the first wall node at (10,0): the
                // distances are 8 and 5, so the corner at x 5 becomes 0 and the corner at x 2
                // becomes 1.
                if (chkLen[0] > chkLen[1])
                {
                    StbNode buf = new StbNode();
                    buf = openNodes[0];
                    openNodes[0] = openNodes[1];
                    openNodes[1] = buf;
                }


                // The nodes replace what the record held before. Calling this again for the same
                // axis leaves each opening on it with exactly these four nodes.
                memberOpen.Nodes.Clear();
                memberOpen.Nodes.Add(openNodes[0]);
                memberOpen.Nodes.Add(openNodes[1]);
                memberOpen.Nodes.Add(openNodes[2]);
                memberOpen.Nodes.Add(openNodes[3]);

                // The record's Nodes were rewritten above whether or not it passes this test, so
                // openings that miss the wall also end up holding the new nodes.
                if (this.IsWindow_IncludeWall(openNodes, wallLstNodes) > 0)
                {
                    db38Lst.Add(memberOpen);
                }
            }

            // Empty when no opening on the axis passes the test; the method returns a list in
            // every case.
            return db38Lst;
        }

        /// <summary>
        /// Returns 1 when the opening box overlaps the wall in height and along the wall's longer
        /// plan direction, and 0 otherwise. Both inputs are reduced to minimum and maximum ranges,
        /// so only their extents count, not their shapes. openNodes needs four entries and
        /// wallLstNodes at least one.
        /// </summary>
        protected int IsWindow_IncludeWall(StbNode[] openNodes, List<StbNode> wallLstNodes)
        {
            // zRange[0] ends as the lowest wall Z and zRange[1] as the highest.
            double[] zRange = new double[2];

            var ptZ = wallLstNodes[0];
            zRange[0] = zRange[1] = ptZ.Z;

            for (int i = 1; i < wallLstNodes.Count(); ++i)
            {
                ptZ = wallLstNodes[i];
                if (zRange[0] > ptZ.Z) zRange[0] = ptZ.Z;
                if (zRange[1] < ptZ.Z) zRange[1] = ptZ.Z;
            }


            // The opening's Z range is taken over all four corners, so it does not depend on the
            // corner order after the swap.
            double[] openZRange = new double[2];
            openZRange[0] = openZRange[1] = openNodes[0].Z;
            for (int i = 1; i < 4; ++i)
            {
                if (openZRange[0] > openNodes[i].Z) openZRange[0] = openNodes[i].Z;
                if (openZRange[1] < openNodes[i].Z) openZRange[1] = openNodes[i].Z;
            }

            // Touching ranges count as apart. A wall from 0 to 3000 and an opening from 3000 to
            // 3900 return 0 at the second test.
            if (zRange[0] >= openZRange[1]) return 0;
            if (zRange[1] <= openZRange[0]) return 0;


            //Check xy
            double[,] rangeXY = new double[2, 2];
            rangeXY[1, 0] = rangeXY[0, 0] = wallLstNodes[0].X;
            rangeXY[1, 1] = rangeXY[0, 1] = wallLstNodes[0].Y;

            for (int i = 1; i < wallLstNodes.Count(); ++i)
            {
                ptZ = wallLstNodes[i];
                if (rangeXY[0, 0] > ptZ.X) rangeXY[0, 0] = ptZ.X;
                if (rangeXY[0, 1] > ptZ.Y) rangeXY[0, 1] = ptZ.Y;
                if (rangeXY[1, 0] < ptZ.X) rangeXY[1, 0] = ptZ.X;
                if (rangeXY[1, 1] < ptZ.Y) rangeXY[1, 1] = ptZ.Y;
            }

            double[] lenXY = new double[2];
            lenXY[0] = rangeXY[1, 0] - rangeXY[0, 0];
            lenXY[1] = rangeXY[1, 1] - rangeXY[0, 1];

            // The wall's longer plan extent picks the axis to compare, and a tie picks Y. A wall
            // from (0,0) to (6000,200) compares X; one from (0,0) to (0,4000) compares Y.
            if (System.Math.Abs(lenXY[0]) > System.Math.Abs(lenXY[1]))
            {
                double[] wallRangeX = new double[2];
                double[] openRangeX = new double[2];
                wallRangeX[0] = wallRangeX[1] = wallLstNodes[0].X;
                openRangeX[0] = openRangeX[1] = openNodes[0].X;

                for (int i = 1; i < wallLstNodes.Count(); ++i)
                {
                    ptZ = wallLstNodes[i];
                    if (wallRangeX[0] > ptZ.X) wallRangeX[0] = ptZ.X;
                    if (wallRangeX[1] < ptZ.X) wallRangeX[1] = ptZ.X;
                }



                for (int i = 1; i < 4; ++i)
                {
                    if (openRangeX[0] > openNodes[i].X) openRangeX[0] = openNodes[i].X;
                    if (openRangeX[1] < openNodes[i].X) openRangeX[1] = openNodes[i].X;
                }

                // Three cases are accepted along the chosen axis. First, the opening lies wholly
                // inside the wall range, and the ends may touch. Second, the wall starts before
                // the opening's far end and runs past it. Third, the wall's far end falls strictly
                // inside the opening. With a wall from 0 to 5000, an opening from 1000 to 2000
                // passes the first test, one from -1000 to 1000 the second, and one from 4000 to
                // 6000 the third.
                if (wallRangeX[0] <= openRangeX[0] && wallRangeX[1] >= openRangeX[1])
                    return 1;
                if (wallRangeX[0] < openRangeX[1] && wallRangeX[1] > openRangeX[1])
                    return 1;
                if (wallRangeX[1] > openRangeX[0] && wallRangeX[1] < openRangeX[1])
                    return 1;
            }
            else
            {
                double[] wallRangeY = new double[2];
                double[] openRangeY = new double[2];
                wallRangeY[0] = wallRangeY[1] = wallLstNodes[0].Y;
                openRangeY[0] = openRangeY[1] = openNodes[0].Y;

                for (int i = 1; i < wallLstNodes.Count(); ++i)
                {
                    ptZ = wallLstNodes[i];
                    if (wallRangeY[0] > ptZ.Y) wallRangeY[0] = ptZ.Y;
                    if (wallRangeY[1] < ptZ.Y) wallRangeY[1] = ptZ.Y;
                }



                for (int i = 1; i < 4; ++i)
                {
                    if (openRangeY[0] > openNodes[i].Y) openRangeY[0] = openNodes[i].Y;
                    if (openRangeY[1] < openNodes[i].Y) openRangeY[1] = openNodes[i].Y;
                }

                // The same three tests as in the X branch, applied to the Y ranges.
                if (wallRangeY[0] <= openRangeY[0] && wallRangeY[1] >= openRangeY[1])
                    return 1;
                if (wallRangeY[0] < openRangeY[1] && wallRangeY[1] > openRangeY[1])
                    return 1;
                if (wallRangeY[1] > openRangeY[0] && wallRangeY[1] < openRangeY[1])
                    return 1;
            }

            // Reached when the heights overlap but none of the three plan tests matches. Example:
            // with a wall from 0 to 5000, an opening from 6000 to 7000 lies wholly beyond the
            // wall's far end.
            return 0;
        }
        #endregion

        #region レイヤと通り芯から対応するDBのインスタンスを返す
        // --------------------------------------------------------------------
        // group : 構造物データモデルのキーに共通形をもつクラス
        // --------------------------------------------------------------------

        #region Db002_AspModelMaterialBar
        /// <summary>
        /// 鉄筋材料の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">材料番号</param>
        /// <returns>鉄筋材料の情報クラスのDB情報</returns>
        public Db002_AspModelMaterialBar GetDb2BarMaterialModel(int nNo)
        {
            // Looks up by the material number alone. The key is that number as text, so 7 becomes
            // "7", matching Add below, which keys by model.No.
            return modelDicMng.Find(typeof(Db002_AspModelMaterialBar), getKey(nNo)) as Db002_AspModelMaterialBar;
        }

        public void Add(Db002_AspModelMaterialBar model)
        {
            // Add writes to the keyed dictionary only and leaves ModelList as it is. getModelList,
            // GetDb4SteelMaterialModel, GetDb5ConcreteMaterialModel and GetLowestFloorNo scan
            // ModelList, so they do not see a record that was only added here. What a second
            // record with an equal key does is decided by AspMngDicModel.Add.
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db003_AspModelMaterialSteel
        /// <summary>
        /// 鋼材料の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">材料番号</param>
        /// <param name="nThick">厚さ(制限下限を下回れる場合に採用)</param>
        /// <param name="nKind">鋼材種(厚さが検索失敗の場合に採用)</param>
        /// <returns>鋼材料の情報クラスのDB情報</returns>
        public Db003_AspModelMaterialSteel GetDb3SteelMaterialModel(int nNo, int nThick = 0, int nKind = 0)
        {
            // There are two ways in. A nonzero nNo is used directly as the Db003 key. nNo 0 means
            // a Db004 row is found by thickness and kind, and its SteelNo then leads to the Db003
            // record. Null comes back when either step finds nothing.
            AspModelAbst model = null;
            if (nNo != 0)
            {
                model = modelDicMng.Find(typeof(Db003_AspModelMaterialSteel), getKey(nNo)) as Db003_AspModelMaterialSteel;
            }
            else
            {
                Db004_AspModelMaterialSteel db4 = GetDb4SteelMaterialModel(nThick, nKind);
                if (db4 == null)
                {
                    // 綱材種末尾を０で丸めて検索　（SS400Z10 → SS400）
                    nKind = nKind % 100;
                    db4 = GetDb4SteelMaterialModel(nThick, nKind);
                    if (db4 == null)
                    {
                        // 末尾１桁を削除して検索 （SS400 → SS40）
                        int nLastKind = nKind % 10;
                        nKind -= nLastKind;
                        db4 = GetDb4SteelMaterialModel(nThick, nKind);
                        if (db4 == null)
                        {
                            model =  null;
                        }
                    }

                    // Whichever fallback succeeded supplies the SteelNo. The Db003 lookup can
                    // still return null if no Db003 record is stored under that number.
                    if (db4 != null)
                    {
                        model = modelDicMng.Find(typeof(Db003_AspModelMaterialSteel), getKey(db4.SteelNo)) as Db003_AspModelMaterialSteel;
                    }
                }
                else
                {
                    model = modelDicMng.Find(typeof(Db003_AspModelMaterialSteel), getKey(db4.SteelNo)) as Db003_AspModelMaterialSteel;
                }
            }

            return model as Db003_AspModelMaterialSteel;
        }

        public void Add(Db003_AspModelMaterialSteel model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db004_AspModelMaterialSteel
        /// <summary>
        /// 鋼材料の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nThick">厚さ</param>
        /// <param name="nKind">鋼材種</param>
        /// <returns>鋼材料の情報クラスのDB情報</returns>
        private Db004_AspModelMaterialSteel GetDb4SteelMaterialModel(int nThick, int nKind)
        {
            // Scans ModelList rather than the dictionary that Add(Db004) writes to, so Db004 rows
            // must be present in ModelList to be found here.
            return ModelList.Find(model =>
            {
                bool bflg = false;
                if (model is Db004_AspModelMaterialSteel)
                {
                    var tmp = (model as Db004_AspModelMaterialSteel);
                    // Both thickness bounds are inclusive: a row with MinThick 16 and MaxThick 40
                    // accepts 16 and 40 alike.
                    if (nThick <= tmp.MaxThick && nThick >= tmp.MinThick && nKind == tmp.Kind)
                    {
                        bflg = true;
                    }

                    // A row with MaxThick 0 matches its kind at any thickness, including the
                    // default nThick of 0.
                    if (tmp.MaxThick == 0 && nKind == tmp.Kind)
                    {
                        bflg = true;
                    }
                }

                return bflg;
            }) as Db004_AspModelMaterialSteel;
        }

        public void Add(Db004_AspModelMaterialSteel model)
        {
            // Keyed by MaxThick, MinThick and Kind in that order, so 40, 16 and 3 give "40,16,3".
            // No Get method in this class reads this key; GetDb4SteelMaterialModel scans instead.
            modelDicMng.Add(getKey(model.MaxThick, model.MinThick, model.Kind), model);
        }
        #endregion

        #region Db005_AspModelMaterialConcrete
        /// <summary>
        /// コンクリート材料の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="typeMember">部材種類</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <returns></returns>
        public Db005_AspModelMaterialConcrete GetDb5ConcreteMaterialModel(
            AspModelAbst.TypeMember typeMember,
            int nNoLayer)
        {
            // Returns null when nNoLayer names no layer or when no concrete row fits. Otherwise it
            // returns the first row, in ModelList order, that passes every check.
            Db005_AspModelMaterialConcrete db5 = null;

            var aspLayer = LayerList.Find(nNoLayer);
            if (aspLayer == null) return db5;

            foreach (AspModelAbst model in ModelList)
            {
                if (model is Db005_AspModelMaterialConcrete)
                {
                    var tmp = (model as Db005_AspModelMaterialConcrete);
                    bool bupper = true, blower = true;
                    // StoryArray[0] is an upper story bound and StoryArray[1] a lower one, and
                    // each is looked up as a general layer. A value of 0 or less leaves that side
                    // open, while a bound naming a missing layer rejects the row.
                    if (tmp.StoryArray[0] > 0)
                    {
                        var upperLayer = LayerList.Find(AspInfLayer.EnumLayer.GeneralLayer, tmp.StoryArray[0]);
                        if (upperLayer == null) bupper = false;
                        else
                        {
                            // The upper bound fails when the requested layer's Level is above the
                            // bound layer's Level; equal levels pass.
                            if (aspLayer.Level > upperLayer.Level) bupper = false;
                        }
                    }

                    if (tmp.StoryArray[1] > 0)
                    {
                        var lowerLayer = LayerList.Find(AspInfLayer.EnumLayer.GeneralLayer, tmp.StoryArray[1]);
                        if (lowerLayer == null) blower = false;
                        else
                        {
                            // The lower bound fails when the requested layer's Level is below the
                            // bound layer's Level. Bounds at Levels 5 and 2 therefore accept
                            // layers at Levels 2 through 5.
                            if (aspLayer.Level < lowerLayer.Level) blower = false;
                        }
                    }

                    if (bupper)
                    {
                        if (blower)
                        {
                            // The member type is checked last, and the first row that passes all
                            // three checks ends the scan.
                            if ((model as Db005_AspModelMaterialConcrete).MemberType == typeMember)
                            {
                                db5 = model as Db005_AspModelMaterialConcrete;
                                break;
                            }
                        }
                    }

                }
            }

            return db5;
        }
        #endregion

        #region Db006_AspModelNameFloor
        /// <summary>
        /// 床位置名称の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>床位置名称の情報クラスのDB情報</returns>
        public Db006_AspModelNameFloor GetDb6FloorNameModel(int nNo)
        {
            // ConvertBnoWithZnToZn calls this with each layer's No, so only floor-name records
            // whose No equals a layer's No take part in that matching.
            return modelDicMng.Find(typeof(Db006_AspModelNameFloor), getKey(nNo)) as Db006_AspModelNameFloor;
        }

        public void Add(Db006_AspModelNameFloor model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db007_AspModelNameAxis
        /// <summary>
        /// 通番→X通
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>X通</returns>
        public Db007_AspModelNameAxis GetDb7AxisNameModel(int nNo)
        {
            // Single-number key, for example 15 becomes "15".
            return modelDicMng.Find(typeof(Db007_AspModelNameAxis), getKey(nNo)) as Db007_AspModelNameAxis;
        }

        public void Add(Db007_AspModelNameAxis model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db008_AspModelNameFloorSub
        /// <summary>
        /// 副床位置名の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>副床位置名の情報クラスのDB情報</returns>
        public Db008_AspModelNameFloorSub GetDb8SubFloorNameModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db008_AspModelNameFloorSub), getKey(nNo)) as Db008_AspModelNameFloorSub;
        }

        public void Add(Db008_AspModelNameFloorSub model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db009_AspModelNameSlope
        /// <summary>
        /// 勾配名称の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>勾配名称の情報クラスのDB情報</returns>
        public Db009_AspModelNameSlope GetDb9SlopeNameModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db009_AspModelNameSlope), getKey(nNo)) as Db009_AspModelNameSlope;
        }

        public void Add(Db009_AspModelNameSlope model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db010_AspModelNameSection
        /// <summary>
        /// 断面名称の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>断面名称の情報クラスのDB情報</returns>
        public Db010_AspModelNameSection GetDb10SectionNameModel(int nNo)
        {
            // Besides direct callers, IsBnoWithZn, ConvertBnoWithZnToBno and ConvertBnoWithZnToZn
            // read section names through this lookup.
            return modelDicMng.Find(typeof(Db010_AspModelNameSection), getKey(nNo)) as Db010_AspModelNameSection;
        }

        public void Add(Db010_AspModelNameSection model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db011_AspModelOrder
        /// <summary>
        /// 使用順序の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>使用順序の情報クラスのDB情報</returns>
        public Db011_AspModelOrder GetDb11OrderModel(int nNo)
        {
            // IsBnoWithZn and ConvertBnoWithZnToBno read Order from this record; a negative Order
            // there marks a record that points at a section name.
            return modelDicMng.Find(typeof(Db011_AspModelOrder), getKey(nNo)) as Db011_AspModelOrder;
        }

        public void Add(Db011_AspModelOrder model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db012_AspModelLayer
        /// <summary>
        /// 階層の位置情報指定の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nType">タイプ</param>
        /// <param name="nFloor">床</param>
        /// <returns>階層の位置情報指定の情報クラスのDB情報</returns>
        public Db012_AspModelLayer GetDb12LayerModel(int nType, int nFloor)
        {
            // The key is the type and then the floor, so 1 and 4 give "1,4", matching the Id and
            // FloorNo that Add uses.
            return modelDicMng.Find(typeof(Db012_AspModelLayer), getKey(nType, nFloor)) as Db012_AspModelLayer;
        }

        public void Add(Db012_AspModelLayer model)
        {
            modelDicMng.Add(getKey(model.Id, model.FloorNo), model);
        }
        #endregion

        #region Db015_AspModelPlan
        /// <summary>
        /// 平面形状指定の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>平面形状指定の情報クラスのDB情報</returns>
        public Db015_AspModelPlan GetDb15PlaneModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db015_AspModelPlan), getKey(nNo)) as Db015_AspModelPlan;
        }

        public void Add(Db015_AspModelPlan model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db017_AspModelPlan
        /// <summary>
        /// 平面形状の直線または円弧の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <param name="nOrder">順序</param>
        /// <returns>平面形状の直線または円弧の情報クラスのDB情報</returns>
        public Db017_AspModelPlan GetDb17PlaneModel(int nNo, int nOrder)
        {
            // The key is the shape number and then the order. Add stores model.No and model.Id in
            // that order, so Id stands in the place of nOrder.
            return modelDicMng.Find(typeof(Db017_AspModelPlan), getKey(nNo, nOrder)) as Db017_AspModelPlan;
        }

        public void Add(Db017_AspModelPlan model)
        {
            modelDicMng.Add(getKey(model.No, model.Id), model);
        }
        #endregion

        #region Db018_AspModelSlope
        /// <summary>
        /// 勾配の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">勾配No</param>
        /// <returns>勾配の情報クラスのDB情報</returns>
        public Db018_AspModelSlope GetDb18SlopeModel(int nNo)
        {
            // Add keys by NumberSlope, so nNo here must be the slope number.
            return modelDicMng.Find(typeof(Db018_AspModelSlope), getKey(nNo)) as Db018_AspModelSlope;
        }

        public void Add(Db018_AspModelSlope model)
        {
            modelDicMng.Add(getKey(model.NumberSlope), model);
        }
        #endregion

        #region Db019_AspModelSlope
        /// <summary>
        /// 勾配点の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">勾配No</param>
        /// <param name="nOrder">順序</param>
        /// <returns>勾配点の情報クラスのDB情報</returns>
        public Db019_AspModelSlope GetDb19SlopeModel(int nNo, int nOrder)
        {
            // The key is the slope number and then the order, so 2 and 5 give "2,5".
            return modelDicMng.Find(typeof(Db019_AspModelSlope), getKey(nNo, nOrder)) as Db019_AspModelSlope;
        }

        public void Add(Db019_AspModelSlope model)
        {
            modelDicMng.Add(getKey(model.SlopeNo, model.Order), model);
        }
        #endregion

        #region Db022_AspModelFloorDown
        /// <summary>
        /// 伏図付点の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nFloor">床</param>
        /// <param name="nFloorSub">副床</param>
        /// <returns>伏図付点の情報クラスのDB情報</returns>
        public Db022_AspModelFloorDown GetDb22DownFloorModel(int nFloor, int nFloorSub)
        {
            // nFloor and nFloorSub are matched against the stored LayerNo and AlongLayerNo, in
            // that order.
            return modelDicMng.Find(typeof(Db022_AspModelFloorDown), getKey(nFloor, nFloorSub)) as Db022_AspModelFloorDown;
        }

        public void Add(Db022_AspModelFloorDown model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AlongLayerNo), model);
        }
        #endregion

        #region Db024_AspModelMemberColumn
        /// <summary>
        /// 柱配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="aryNoLayer">階層番号の配列</param>
        /// <param name="aryNoAxis">通芯番号の配列</param>
        /// <returns>柱配置の情報クラスのDB情報</returns>
        public Db024_AspModelMemberColumn GetDb24ColumnMemberModel(int[] aryNoLayer, int[] aryNoAxis)
        {
            // Both arrays are joined in order with no marker between them, so layers {1,2} and
            // axes {3,4} give "1,2,3,4". The caller must pass arrays with the same lengths and
            // element order as the stored LayerNoArray and AxisNoArray.
            return modelDicMng.Find(typeof(Db024_AspModelMemberColumn), getKey(aryNoLayer, aryNoAxis)) as Db024_AspModelMemberColumn;
        }
        public void Add(Db024_AspModelMemberColumn model)
        {
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisNoArray), model);
        }
        #endregion

        #region Db025_AspModelMemberColumnOffset
        /// <summary>
        /// 柱配置偏心の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="aryNoLayer">階層番号の配列</param>
        /// <param name="aryNoAxis">交差通芯番号の配列</param>
        /// <returns>柱配置の情報クラスのDB情報</returns>
        public Db025_AspModelMemberColumnOffset GetDb25ColumnMemberModel(int[] aryNoLayer, int[] aryNoAxis)
        {
            // Same key shape as the Db024 lookup, but the axis part is matched against the stored
            // AxisCrossArray.
            return modelDicMng.Find(typeof(Db025_AspModelMemberColumnOffset), getKey(aryNoLayer, aryNoAxis)) as Db025_AspModelMemberColumnOffset;
        }
        public void Add(Db025_AspModelMemberColumnOffset model)
        {
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisCrossArray), model);
        }
        #endregion

        #region Db026_AspModelMemberGirder
        /// <summary>
        /// 梁配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>梁配置の情報クラスのDB情報</returns>
        public Db026_AspModelMemberGirder GetDb26GirderMemberModel(int nNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            // The key is the layer, the axis, and then the crossing axes, so 3, 7 and {1,2} give
            // "3,7,1,2".
            return modelDicMng.Find(typeof(Db026_AspModelMemberGirder), getKey(nNoLayer, nNoAxis, aryNoAxis)) as Db026_AspModelMemberGirder;
        }
        public void Add(Db026_AspModelMemberGirder model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db027_AspModelMemberGirderOffset
        /// <summary>
        /// 梁配置の偏心の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>梁配置の情報クラスのDB情報</returns>
        public Db027_AspModelMemberGirderOffset GetDb27GirderMemberModel(int nNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            // Add takes the array part from AxisCrossArray, so aryNoAxis must hold the crossing
            // axes in the stored order.
            return modelDicMng.Find(typeof(Db027_AspModelMemberGirderOffset), getKey(nNoLayer, nNoAxis, aryNoAxis)) as Db027_AspModelMemberGirderOffset;
        }
        public void Add(Db027_AspModelMemberGirderOffset model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNo, model.AxisCrossArray), model);
        }
        #endregion

        #region Db029_AspModelMemberGirder
        /// <summary>
        /// 梁配置偏心の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>梁配置の情報クラスのDB情報</returns>
        public Db029_AspModelMemberGirder GetDb29GirderMemberModel(int nNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            // Same key shape as the Db027 lookup: layer, axis, and then the crossing axes.
            return modelDicMng.Find(typeof(Db029_AspModelMemberGirder), getKey(nNoLayer, nNoAxis, aryNoAxis)) as Db029_AspModelMemberGirder;
        }
        public void Add(Db029_AspModelMemberGirder model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNo, model.AxisCrossArray), model);
        }
        #endregion

        #region Db030_AspModelMemberSlab
        /// <summary>
        /// スラブ配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="aryNoAxis">通芯の配列</param>
        /// <returns>スラブ配置の情報クラスのDB情報</returns>
        public Db030_AspModelMemberSlab GetDb30SlabMemberModel(int nNoLayer, int[] aryNoAxis)
        {
            // The key is the layer followed by every axis number, so 2 and {5,6,8,9} give
            // "2,5,6,8,9".
            return modelDicMng.Find(typeof(Db030_AspModelMemberSlab), getKey(nNoLayer, aryNoAxis)) as Db030_AspModelMemberSlab;
        }
        public void Add(Db030_AspModelMemberSlab model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db031_AspModelMemberSlab
        /// <summary>
        /// スラブ配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="aryNoAxis">通芯の配列</param>
        /// <returns>スラブ配置の情報クラスのDB情報</returns>
        public Db031_AspModelMemberSlab GetDb31SlabMemberModel(int nNoLayer, int[] aryNoAxis)
        {
            return modelDicMng.Find(typeof(Db031_AspModelMemberSlab), getKey(nNoLayer, aryNoAxis)) as Db031_AspModelMemberSlab;
        }
        public void Add(Db031_AspModelMemberSlab model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db032_AspModelMemberFndFooting
        /// <summary>
        /// 直接基礎配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="aryNoAxis">通芯の配列</param>
        /// <returns>直接基礎配置の情報クラスのDB情報</returns>
        public Db032_AspModelMemberFndFooting GetDb32FootingFndMemberModel(int nNoLayer, int[] aryNoAxis)
        {
            return modelDicMng.Find(typeof(Db032_AspModelMemberFndFooting), getKey(nNoLayer, aryNoAxis)) as Db032_AspModelMemberFndFooting;
        }
        public void Add(Db032_AspModelMemberFndFooting model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db033_AspModelMemberBrace
        /// <summary>
        /// 壁配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="aryNoLayer">階層番号の配列</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>壁配置の情報クラスのDB情報</returns>
        public Db033_AspModelMemberBrace GetDb33BraceMemberModel(int[] aryNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            // The layer array, the single axis and the crossing axes are joined in that order, so
            // {1,2}, 4 and {7,8} give "1,2,4,7,8".
            return modelDicMng.Find(typeof(Db033_AspModelMemberBrace), getKey(aryNoLayer, nNoAxis, aryNoAxis)) as Db033_AspModelMemberBrace;
        }
        public void Add(Db033_AspModelMemberBrace model)
        {
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db034_AspModelBrace
        /// <summary>
        /// 方杖配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="aryNoLayer">階層番号の配列</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>壁配置の情報クラスのDB情報</returns>
        public Db034_AspModelBrace GetDb34BraceMemberModel(int[] aryNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            // Add takes the array part from CrossAxisArray, so aryNoAxis is compared with that
            // array.
            return modelDicMng.Find(typeof(Db034_AspModelBrace), getKey(aryNoLayer, nNoAxis, aryNoAxis)) as Db034_AspModelBrace;
        }
        public void Add(Db034_AspModelBrace model)
        {
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisNo, model.CrossAxisArray), model);
        }
        #endregion

        #region Db035_AspModelMemberWall
        /// <summary>
        /// 壁配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="aryNoLayer">階層番号の配列</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>壁配置の情報クラスのDB情報</returns>
        public Db035_AspModelMemberWall GetDb35WallMemberModel(int[] aryNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            return modelDicMng.Find(typeof(Db035_AspModelMemberWall), getKey(aryNoLayer, nNoAxis, aryNoAxis)) as Db035_AspModelMemberWall;
        }
        public void Add(Db035_AspModelMemberWall model)
        {
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db038_AspModelMemberOpen
        public Db038_AspModelMemberOpen GetDb38OpenMemberModel(int nNoLayer, int nNoAxis, int[] aryNoAxis,
            int nAxisStart, int nPosition, int nDistance)
        {
            // The key has six parts: layer, axis, crossing axes, base axis, position and distance.
            // An opening is found only when all of them, Distance included, equal the stored
            // values.
            return modelDicMng.Find(typeof(Db038_AspModelMemberOpen), getKey(nNoLayer, nNoAxis, aryNoAxis,
                nAxisStart, nPosition, nDistance)) as Db038_AspModelMemberOpen;
        }

        public void Add(Db038_AspModelMemberOpen model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNo,
                model.AxisNoArray, model.BaseAxisNo, model.Position, model.Distance), model);
        }
        #endregion

        #region Db042_AspModelMemberFndSlab
        /// <summary>
        /// べた基礎配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="aryNoAxis">通芯の配列</param>
        /// <returns>べた基礎配置の情報クラスのDB情報</returns>
        public Db042_AspModelMemberFndSlab GetDb42SlabMemberModel(int nNoLayer, int[] aryNoAxis)
        {
            return modelDicMng.Find(typeof(Db042_AspModelMemberFndSlab), getKey(nNoLayer, aryNoAxis)) as Db042_AspModelMemberFndSlab;
        }
        public void Add(Db042_AspModelMemberFndSlab model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db043_AspModelMemberFndStrip
        /// <summary>
        /// 布基礎配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="aryNoAxis">交差通芯の配列</param>
        /// <returns>布基礎配置の情報クラスのDB情報</returns>
        public Db043_AspModelMemberFndStrip GetDb43StripFndMemberModel(int nNoLayer, int nNoAxis, int[] aryNoAxis)
        {
            return modelDicMng.Find(typeof(Db043_AspModelMemberFndStrip), getKey(nNoLayer, nNoAxis, aryNoAxis)) as Db043_AspModelMemberFndStrip;
        }
        public void Add(Db043_AspModelMemberFndStrip model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db044_AspModelMemberFndStrip
        /// <summary>
        /// 布基礎配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nNoAxis">通芯</param>
        /// <param name="nNoAxisCross">交差通芯</param>
        /// <returns>布基礎配置の情報クラスのDB情報</returns>
        public Db044_AspModelMemberFndStripTerminal GetDb44TerminalStripFndMemberModel(int nNoLayer, int nNoAxis, int nNoAxisCross)
        {
            // Three plain numbers; Add takes them from Layer, AxisNo and NumberAxisCross.
            return modelDicMng.Find(typeof(Db044_AspModelMemberFndStripTerminal), getKey(nNoLayer, nNoAxis, nNoAxisCross)) as Db044_AspModelMemberFndStripTerminal;
        }
        public void Add(Db044_AspModelMemberFndStripTerminal model)
        {
            modelDicMng.Add(getKey(model.Layer, model.AxisNo, model.NumberAxisCross), model);
        }
        #endregion

        #region Db047_AspModelSectionColumn
        /// <summary>
        /// 柱断面（ＳＲＣ柱・他の断面）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <returns>柱断面（ＳＲＣ柱・他の断面）の情報クラスのDB情報</returns>
        public Db047_AspModelSectionColumn GetDb47ColumnSectionModel(int nNo, int nNoLayer)
        {
            // When the section number points through an order record at a section name, the number
            // and layer taken from that name replace the arguments. If either comes out 0, the
            // arguments are used as given.
            if (IsBnoWithZn(nNo))
            {
                int bno = ConvertBnoWithZnToBno(nNo);
                // The floor digits are read from the name of the section that the entry refers to.
                int zn = ConvertBnoWithZnToZn(bno);
                // Both parts must be found. A failed floor match returns 0 and leaves nNo and
                // nNoLayer as they were.
                if (bno > 0 && zn > 0)
                {
                    nNo = bno;
                    nNoLayer = zn;
                }
            }

            // Also applied after the replacement, so a layer number taken from a name is reduced
            // modulo ConstForSubLayer as well.
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db047_AspModelSectionColumn), getKey(nNo, nNoLayer)) as Db047_AspModelSectionColumn;
        }
        public void Add(Db047_AspModelSectionColumn model)
        {
            // LayerNo is stored as it is, while lookups fold the layer through convertLayerNo.
            // Only records whose LayerNo lies from 0 to 32767 can therefore be reached by a
            // lookup.
            modelDicMng.Add(getKey(model.No, model.LayerNo), model);
        }
        #endregion

        #region Db048_AspModelSectionColumn
        /// <summary>
        /// 小梁断面（ＳＲＣ柱）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <returns>小梁断面（ＳＲＣ柱）の情報クラスのDB情報</returns>
        public Db048_AspModelSectionColumn GetDb48ColumnSectionModel(int nNo, int nNoLayer)
        {
            // The layer is folded before the key is built, so section 10 on layer -3 looks up
            // "10,3".
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db048_AspModelSectionColumn), getKey(nNo, nNoLayer)) as Db048_AspModelSectionColumn;
        }
        public void Add(Db048_AspModelSectionColumn model)
        {
            modelDicMng.Add(getKey(model.No, model.LayerNo), model);
        }
        #endregion

        #region Db049_AspModelSectionColumn
        /// <summary>
        /// 小梁断面（鉄骨柱）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <returns>小梁断面（鉄骨柱）の情報クラスのDB情報</returns>
        public Db049_AspModelSectionColumn GetDb49ColumnSectionModel(int nNo, int nNoLayer)
        {
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db049_AspModelSectionColumn), getKey(nNo, nNoLayer)) as Db049_AspModelSectionColumn;
        }
        public void Add(Db049_AspModelSectionColumn model)
        {
            modelDicMng.Add(getKey(model.No, model.LayerNo), model);
        }
        #endregion

        #region Db051_AspModelSectionColumnConcrete
        /// <summary>
        /// ＳＲＣ柱断面（コンクリート）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ柱断面（コンクリート）の情報クラスのDB情報</returns>
        public Db051_AspModelSectionColumnConcrete GetDb51ColumnSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db051_AspModelSectionColumnConcrete), getKey(nNo)) as Db051_AspModelSectionColumnConcrete;
        }
        public void Add(Db051_AspModelSectionColumnConcrete model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db052_AspModelSectionColumn
        /// <summary>
        /// ＳＲＣ柱断面（鉄骨材料）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <param name="nType">タイプ</param>
        /// <returns>ＳＲＣ柱断面（鉄骨材料）の情報クラスのDB情報</returns>
        public Db052_AspModelSectionColumn GetDb52ColumnSectionModel(int nNo, int nType)
        {
            // The key is the number and then the type; no layer conversion applies here.
            return modelDicMng.Find(typeof(Db052_AspModelSectionColumn), getKey(nNo, nType)) as Db052_AspModelSectionColumn;
        }
        public void Add(Db052_AspModelSectionColumn model)
        {
            modelDicMng.Add(getKey(model.No, model.Type), model);
        }
        #endregion

        #region Db055_AspModelSectionHoop
        /// <summary>
        /// ＳＲＣ柱断面（帯筋）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ柱断面（帯筋）の情報クラスのDB情報</returns>
        public Db055_AspModelSectionHoop GetDb55HoopSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db055_AspModelSectionHoop), getKey(nNo)) as Db055_AspModelSectionHoop;
        }
        public void Add(Db055_AspModelSectionHoop model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db057_AspModelSectionHoop
        /// <summary>
        /// ＳＲＣ梁断面（帯筋）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ梁断面（帯筋）の情報クラスのDB情報</returns>
        public Db057_AspModelSectionHoop GetDb57HoopSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db057_AspModelSectionHoop), getKey(nNo)) as Db057_AspModelSectionHoop;
        }
        public void Add(Db057_AspModelSectionHoop model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db059_AspModelSectionColumnSteel
        /// <summary>
        /// ＳＲＣ柱断面（鉄骨）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ柱断面（鉄骨）の情報クラスのDB情報</returns>
        public Db059_AspModelSectionColumnSteel GetDb59ColumnSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db059_AspModelSectionColumnSteel), getKey(nNo)) as Db059_AspModelSectionColumnSteel;
        }
        public void Add(Db059_AspModelSectionColumnSteel model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db062_AspModelSectionGirder
        /// <summary>
        /// ＳＲＣ梁断面（他）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nCondition">条件</param>
        /// <returns>ＳＲＣ梁断面（他）の情報クラスのDB情報</returns>
        public Db062_AspModelSectionGirder GetDb62GirderSectionModel(int nNo, int nNoLayer, int nCondition)
        {
            if (IsBnoWithZn(nNo))
            {
                int bno = ConvertBnoWithZnToBno(nNo);
                int zn = ConvertBnoWithZnToZn(bno);
                if (bno > 0 && zn > 0)
                {
                    nNo = bno;
                    nNoLayer = zn;
                }
            }

            nNoLayer = convertLayerNo(nNoLayer);
            var model = modelDicMng.Find(typeof(Db062_AspModelSectionGirder), getKey(nNo, nNoLayer, nCondition)) as Db062_AspModelSectionGirder;
            // If no row exists for the converted layer, a row stored with layer 0 for the same
            // number and condition is used instead. For section 5, layer 3 and condition 1, the
            // lookup tries "5,3,1" and then "5,0,1".
            if (model == null)
            {
                model = modelDicMng.Find(typeof(Db062_AspModelSectionGirder), getKey(nNo, 0, nCondition)) as Db062_AspModelSectionGirder;
            }

            return model;
        }
        public void Add(Db062_AspModelSectionGirder model)
        {
            modelDicMng.Add(getKey(model.No, model.LayerNo, model.Condition), model);
        }
        #endregion

        #region Db065_AspModelSectionGirderSteel
        /// <summary>
        /// ＳＲＣ梁断面（鉄骨梁）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nCondition">条件</param>
        /// <returns>ＳＲＣ梁断面（鉄骨梁）の情報クラスのDB情報</returns>
        public Db065_AspModelSectionGirderSteel GetDb65GirderSectionModel(int nNo, int nNoLayer, int nCondition)
        {
            // Unlike the Db062 lookup, there is no fallback to layer 0 here, and no name-based
            // replacement.
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db065_AspModelSectionGirderSteel), getKey(nNo, nNoLayer, nCondition)) as Db065_AspModelSectionGirderSteel;
        }
        public void Add(Db065_AspModelSectionGirderSteel model)
        {
            modelDicMng.Add(getKey(model.No, model.LayerNo, model.Condition), model);
        }
        #endregion

        #region Db066_AspModelSectionGirderConcrete
        /// <summary>
        /// ＳＲＣ梁断面（コンクリート）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="nCondition">条件</param>
        /// <returns>ＳＲＣ梁断面（コンクリート）の情報クラスのDB情報</returns>
        public Db066_AspModelSectionGirderConcrete GetDb66GirderSectionModel(int nNo, int nNoLayer, int nCondition)
        {
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db066_AspModelSectionGirderConcrete), getKey(nNo, nNoLayer, nCondition)) as Db066_AspModelSectionGirderConcrete;
        }
        public void Add(Db066_AspModelSectionGirderConcrete model)
        {
            modelDicMng.Add(getKey(model.No, model.LayerNo, model.Condition), model);
        }
        #endregion

        #region Db067_AspModelSectionGirderConcrete
        /// <summary>
        /// ＳＲＣ梁断面（コンクリート）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoShapeConcrete">コンクリート形状番号</param>
        /// <returns>ＳＲＣ梁断面（コンクリート）の情報クラスのDB情報</returns>
        public Db067_AspModelSectionGirderConcrete GetDb67ConcreteGirderModel(int nNoShapeConcrete)
        {
            // Single-number key, using the concrete shape number.
            return modelDicMng.Find(typeof(Db067_AspModelSectionGirderConcrete), getKey(nNoShapeConcrete)) as Db067_AspModelSectionGirderConcrete;
        }
        public void Add(Db067_AspModelSectionGirderConcrete model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db068_AspModelSectionGirderBarMain
        /// <summary>
        /// ＳＲＣ梁断面（鉄筋）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ梁断面（鉄筋）の情報クラスのDB情報</returns>
        public Db068_AspModelSectionGirderBarMain GetDb68MainBarGirderModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db068_AspModelSectionGirderBarMain), getKey(nNo)) as Db068_AspModelSectionGirderBarMain;
        }
        public void Add(Db068_AspModelSectionGirderBarMain model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db071_AspModelSectionGirderBarStp
        /// <summary>
        /// ＳＲＣ梁断面（幅止筋）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ梁断面（幅止筋）の情報クラスのDB情報</returns>
        public Db071_AspModelSectionGirderBarStp GetDb71StpBarGirderModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db071_AspModelSectionGirderBarStp), getKey(nNo)) as Db071_AspModelSectionGirderBarStp;
        }
        public void Add(Db071_AspModelSectionGirderBarStp model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db073_AspModelSectionGirderBarWeb
        /// <summary>
        /// ＳＲＣ梁断面（軸直角方向用防止筋）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ梁断面（軸直角方向用防止筋）の情報クラスのDB情報</returns>
        public Db073_AspModelSectionGirderBarWeb GetDb73WebBarGirderModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db073_AspModelSectionGirderBarWeb), getKey(nNo)) as Db073_AspModelSectionGirderBarWeb;
        }
        public void Add(Db073_AspModelSectionGirderBarWeb model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db074_AspModelSectionGirderBarSpace
        /// <summary>
        /// ＳＲＣ梁断面（スペーサー）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ梁断面（スペーサー）の情報クラスのDB情報</returns>
        public Db074_AspModelSectionGirderBarSpace GetDb74SpaceBarGirderModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db074_AspModelSectionGirderBarSpace), getKey(nNo)) as Db074_AspModelSectionGirderBarSpace;
        }
        public void Add(Db074_AspModelSectionGirderBarSpace model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db076_AspModelSectionGirderSteel
        /// <summary>
        /// ＳＲＣ梁断面（鉄骨）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>ＳＲＣ梁断面（鉄骨）の情報クラスのDB情報</returns>
        public Db076_AspModelSectionGirderSteel GetDb76SteelGirderModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db076_AspModelSectionGirderSteel), getKey(nNo)) as Db076_AspModelSectionGirderSteel;
        }
        public void Add(Db076_AspModelSectionGirderSteel model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db078_AspModelSectionBrace
        /// <summary>
        /// 鉄骨ブレース断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <returns>鉄骨ブレース断面の情報クラスのDB情報</returns>
        public Db078_AspModelSectionBrace GetDb78BraceSectionModel(int nNo, int nNoLayer)
        {
            // Same number-and-layer replacement through the order record and section name as the
            // column and girder section lookups.
            if (IsBnoWithZn(nNo))
            {
                int bno = ConvertBnoWithZnToBno(nNo);
                int zn = ConvertBnoWithZnToZn(bno);
                if (bno > 0 && zn > 0)
                {
                    nNo = bno;
                    nNoLayer = zn;
                }
            }

            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db078_AspModelSectionBrace), getKey(nNo, nNoLayer)) as Db078_AspModelSectionBrace;
        }
        public void Add(Db078_AspModelSectionBrace model)
        {
            modelDicMng.Add(getKey(model.SectionNo, model.LayerNo), model);
        }
        #endregion

        #region Db079_AspModelSectionBrace
        /// <summary>
        /// 鉄骨ブレース断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <param name="nNoLayer">階層番号</param>
        /// <returns>鉄骨ブレース断面の情報クラスのDB情報</returns>
        public Db079_AspModelSectionBrace GetDb79BraceSectionModel(int nNo, int nNoLayer)
        {
            // The key order here is layer and then section, the reverse of the Db078 lookup. Add
            // uses the same order, so stored and looked-up keys agree.
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db079_AspModelSectionBrace), getKey(nNoLayer, nNo)) as Db079_AspModelSectionBrace;
        }
        public void Add(Db079_AspModelSectionBrace model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.SectionNo), model);
        }
        #endregion

        #region Db080_AspModelSectionSlab
        /// <summary>
        /// スラブ断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>スラブ断面の情報クラスのDB情報</returns>
        public Db080_AspModelSectionSlab GetDb80SlabSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db080_AspModelSectionSlab), getKey(nNo)) as Db080_AspModelSectionSlab;
        }
        public void Add(Db080_AspModelSectionSlab model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db081_AspModelSectionSlabBar
        /// <summary>
        /// スラブ断面(配筋種類)の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>スラブ断面(配筋種類)の情報クラスのDB情報</returns>
        public Db081_AspModelSectionSlabBar GetDb81BarSlabSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db081_AspModelSectionSlabBar), getKey(nNo)) as Db081_AspModelSectionSlabBar;
        }
        public void Add(Db081_AspModelSectionSlabBar model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db082_AspModelSectionWall
        /// <summary>
        /// 壁断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>壁断面（配筋種類）の情報クラスのDB情報</returns>
        public Db082_AspModelSectionWall GetDb82WallSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db082_AspModelSectionWall), getKey(nNo)) as Db082_AspModelSectionWall;
        }
        public void Add(Db082_AspModelSectionWall model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db083_AspModelSectionOpen
        /// <summary>
        /// 壁断面（開口部）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>壁断面（開口部）の情報クラスのDB情報</returns>
        public Db083_AspModelSectionOpen GetDb83OpenSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db083_AspModelSectionOpen), getKey(nNo)) as Db083_AspModelSectionOpen;
        }
        public void Add(Db083_AspModelSectionOpen model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db084_AspModelSectionWallBar
        /// <summary>
        /// 壁断面（配筋種別No)種類]の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>スラブ断面（配筋種類）の情報クラスのDB情報</returns>
        public Db084_AspModelSectionWallBar GetDb84WallSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db084_AspModelSectionWallBar), getKey(nNo)) as Db084_AspModelSectionWallBar;
        }
        public void Add(Db084_AspModelSectionWallBar model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db087_AspModelSectionFoundation
        /// <summary>
        /// 直接基礎断面（底板）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>直接基礎断面（底板）の情報クラスのDB情報</returns>
        public Db087_AspModelSectionFoundation GetDb87FootingFndSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db087_AspModelSectionFoundation), getKey(nNo)) as Db087_AspModelSectionFoundation;
        }
        public void Add(Db087_AspModelSectionFoundation model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db088_AspModelSectionFoundationConcrete
        /// <summary>
        /// 直接基礎断面（コンクリート）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>直接基礎断面（コンクリート）の情報クラスのDB情報</returns>
        public Db088_AspModelSectionFoundationConcrete GetDb88ConcreteFootingFndSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db088_AspModelSectionFoundationConcrete), getKey(nNo)) as Db088_AspModelSectionFoundationConcrete;
        }
        public void Add(Db088_AspModelSectionFoundationConcrete model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db089_AspModelSectionFoundationBar
        /// <summary>
        /// 直接基礎断面（配筋检查）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>直接基礎断面（配筋検查）の情報クラスのDB情報</returns>
        public Db089_AspModelSectionFoundationBar GetDb89BarFootingFndSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db089_AspModelSectionFoundationBar), getKey(nNo)) as Db089_AspModelSectionFoundationBar;
        }
        public void Add(Db089_AspModelSectionFoundationBar model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db090_AspModelSectionFoundationBarTaper
        /// <summary>
        /// 直接基礎断面（立上り部分主筋径）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>直接基礎断面（立上り部分主筋径）の情報クラスのDB情報</returns>
        public Db090_AspModelSectionFoundationBarTaper GetDb90BarFootingFndSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db090_AspModelSectionFoundationBarTaper), getKey(nNo)) as Db090_AspModelSectionFoundationBarTaper;
        }
        public void Add(Db090_AspModelSectionFoundationBarTaper model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db091_AspModelSectionPile
        /// <summary>
        /// くい断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>くい断面の情報クラスのDB情報</returns>
        public Db091_AspModelSectionPile GetDb91PileSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db091_AspModelSectionPile), getKey(nNo)) as Db091_AspModelSectionPile;
        }
        public void Add(Db091_AspModelSectionPile model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db092_AspModelFoundationBarPile
        /// <summary>
        /// くい断面（配筋状態）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>くい断面（配筋状態）の情報クラスのDB情報</returns>
        public Db092_AspModelFoundationBarPile GetDb92PileBarModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db092_AspModelFoundationBarPile), getKey(nNo)) as Db092_AspModelFoundationBarPile;
        }
        public void Add(Db092_AspModelFoundationBarPile model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db096_AspModelSectionFoundationStrip
        /// <summary>
        /// 布基礎断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <returns>直接布基礎断面の情報クラスのDB情報</returns>
        public Db096_AspModelSectionFoundationStrip GetDb96StripFndSectionModel(int nNo)
        {
            // Add keys by SectionNo, so nNo is compared with that field.
            return modelDicMng.Find(typeof(Db096_AspModelSectionFoundationStrip), getKey(nNo)) as Db096_AspModelSectionFoundationStrip;
        }
        public void Add(Db096_AspModelSectionFoundationStrip model)
        {
            modelDicMng.Add(getKey(model.SectionNo), model);
        }
        #endregion

        #region Db097_AspModelSectionFoundationStripConcrete
        /// <summary>
        /// 布基礎断面（コンクリート）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>直接布基礎断面（コンクリート）の情報クラスのDB情報</returns>
        public Db097_AspModelSectionFoundationStripConcrete GetDb97ConcreteStripFndSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db097_AspModelSectionFoundationStripConcrete), getKey(nNo)) as Db097_AspModelSectionFoundationStripConcrete;
        }
        public void Add(Db097_AspModelSectionFoundationStripConcrete model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db098_AspModelSectionFoundationStripBar
        /// <summary>
        /// 直接布基礎断面（配筋検查）の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">断面番号</param>
        /// <returns>直接基礎断面（配筋検查）の情報クラスのDB情報</returns>
        public Db098_AspModelSectionFoundationStripBar GetDb98BarStripFndSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db098_AspModelSectionFoundationStripBar), getKey(nNo)) as Db098_AspModelSectionFoundationStripBar;
        }
        public void Add(Db098_AspModelSectionFoundationStripBar model)
        {
            modelDicMng.Add(getKey(model.SectionNo), model);
        }
        #endregion

        #region Db105_AspModelSectionTanzaiSteel
        /// <summary>
        /// 鉄骨断面の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNo">番号</param>
        /// <returns>鉄骨断面の情報クラスのDB情報</returns>
        public Db105_AspModelSectionTanzaiSteel GetDb105TanzaiSteelSectionModel(int nNo)
        {
            return modelDicMng.Find(typeof(Db105_AspModelSectionTanzaiSteel), getKey(nNo)) as Db105_AspModelSectionTanzaiSteel;
        }
        public void Add(Db105_AspModelSectionTanzaiSteel model)
        {
            modelDicMng.Add(getKey(model.No), model);
        }
        #endregion

        #region Db106_AspModelMemberBraceFloor
        /// <summary>
        /// 鉄骨ブレース配置の情報クラスのDB情報を返す
        /// 存在しないDB情報の場合はnullを返す
        /// </summary>
        /// <param name="nNoLayer">階層番号</param>
        /// <param name="aryNoAxis">通芯の配列</param>
        /// <returns>鉄骨ブレース配置の情報クラスのDB情報</returns>
        public Db106_AspModelMemberBraceFloor GetDb106FloorBraceMemberModel(int nNoLayer, int[] aryNoAxis)
        {
            // The layer is folded through convertLayerNo before the key is built, while Add below
            // uses the stored LayerNo unchanged.
            nNoLayer = convertLayerNo(nNoLayer);
            return modelDicMng.Find(typeof(Db106_AspModelMemberBraceFloor), getKey(nNoLayer, aryNoAxis)) as Db106_AspModelMemberBraceFloor;
        }
        public void Add(Db106_AspModelMemberBraceFloor model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray), model);
        }
        #endregion

        #region Db113_AspModelApiColumn
        public void Add(Db113_AspModelApiColumn model)
        {
            // API records carry DataType as the last key part, so records that differ only in
            // DataType are stored under different keys. No Get method in this class reads these
            // keys.
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisNoArray, model.DataType), model);
        }
        #endregion

        #region Db114_AspModelApiGirder
        public void Add(Db114_AspModelApiGirder model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNo, model.AxisNoArray, model.DataType), model);
        }
        #endregion

        #region Db115_AspModelApiSlab
        public void Add(Db115_AspModelApiSlab model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray, model.DataType), model);
        }
        #endregion

        #region Db116_AspModelApiSlab
        public void Add(Db116_AspModelApiSlab model)
        {
            // Same key shape as the Db115 record: layer, axis array, then data type.
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray, model.DataType), model);
        }
        #endregion

        #region Db117_AspModelApiNode
        public void Add(Db117_AspModelApiNode model)
        {
            modelDicMng.Add(getKey(model.LayerNo, model.AxisNoArray, model.DataType), model);
        }
        #endregion

        #region Db118_AspModelApiWall
        public void Add(Db118_AspModelApiWall model)
        {
            modelDicMng.Add(getKey(model.LayerNoArray, model.AxisNoArray, model.DataType), model);
        }
        #endregion

        // --------------------------------------------------------------------
        // group : インスタンスを返す
        // --------------------------------------------------------------------

        #region AspInfNode
        public AspInfNode FindNode(int nNoLayer, int nNoAxis, int nNoAxisOther)
        {
            // Returns null when the layer, either axis, or a node shared by both axes cannot be
            // found.
            AspInfNode inf = null;

            AspInfLayer infLayer = this.LayerList.Find(nNoLayer);
            if (infLayer != null)
            {
                // Both axes are looked up with the layer number, so an axis found only under
                // another layer does not match.
                AspInfAxis infAxis = this.AxisList.Find(nNoAxis, nNoLayer);
                if (infAxis != null)
                {
                    AspInfAxis infAxisOther = this.AxisList.Find(nNoAxisOther, nNoLayer);
                    if (infAxisOther != null)
                    {
                        // Picks a node of this layer that appears in the node lists of both axes,
                        // which is their crossing point on the layer. If several nodes qualify,
                        // the one this Find call selects is returned. Membership is tested with
                        // Contains.
                        inf = infLayer.NodeList.Find(delegate(AspInfNode infNode)
                        {
                            bool bflg = false;

                            // 節点情報から通芯情報にある節点か
                            if (infAxis.NodeList.Contains(infNode) &&
                                infAxisOther.NodeList.Contains(infNode))
                            {
                                bflg = true;
                            }

                            return bflg;
                        });
                    }
                }
            }

            return inf;
        }
        #endregion
        #endregion

        #region その他
        #region private AspLstModel getModelList(System.Type)
        /// <summary>
        /// 指定したクラスタイプのモデルのみを抽出したリストを返す
        /// </summary>
        /// <param name="typeModel">モデルのクラスタイプ</param>
        /// <returns>指定タイプのモデルのリスト</returns>
        private AspLstModel getModelList(Type typeModel)
        {
            // Builds a new list on each call, so adding to or removing from the result leaves
            // ModelList unchanged; the records themselves are the same objects.
            AspLstModel lstModel = new AspLstModel();

            foreach (AspModelAbst model in ModelList)
            {
                // Exact type match: a record of a class derived from typeModel is left out.
                if (model.GetType() != typeModel)
                {
                    continue;
                }

                lstModel.Add(model);
            }

            return lstModel;
        }
        #endregion

        #region Keyの作成系(private)
        /// <summary>
        /// Every key is made of decimal numbers joined by commas, with no spaces. A lookup finds a
        /// record only when it builds the same string as the matching Add did.
        /// </summary>
        private string getKey(int nNo)
        {
            return nNo.ToString();
        }

        /// <summary>
        /// For example, 12 and 3 give "12,3".
        /// </summary>
        private string getKey(int nNo0, int nNo1)
        {
            return nNo0.ToString() + "," + nNo1.ToString();
        }

        private string getKey(int nNo0, int nNo1, int nNo2)
        {
            return nNo0.ToString() + "," + nNo1.ToString() + "," + nNo2.ToString();
        }

        /// <summary>
        /// An empty axis array gives just the number, so 4 and {} give "4".
        /// </summary>
        private string getKey(int nNo, int[] aryAxis)
        {
            string strKey = nNo.ToString();

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            return strKey;
        }

        /// <summary>
        /// The parts are joined without recording where one array ends, so {1},{2,3} and {1,2},{3}
        /// both give "1,2,3". With an empty floor array, the key starts with a comma: {} and {5}
        /// give ",5".
        /// </summary>
        private string getKey(int[] aryFloor, int[] aryAxis)
        {
            string strKey = string.Empty;

            // キー変数を初期化
            foreach (int nItem in aryFloor)
            {
                // The first floor value starts the key, and later values are appended after a
                // comma.
                if (strKey.Length <= 0)
                {
                    strKey = nItem.ToString();
                }
                else
                {
                    strKey += ("," + nItem.ToString());
                }
            }

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            return strKey;
        }

        /// <summary>
        /// 3, 7 and {1,2} give "3,7,1,2". getKey(3, {7,1,2}) builds the same string, so the key
        /// text alone does not show which overload built it.
        /// </summary>
        private string getKey(int nFloor, int nAxis, int[] aryAxis)
        {
            // キー変数を初期化
            string strKey = nFloor.ToString() + "," + nAxis.ToString();

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            return strKey;
        }

        /// <summary>
        /// {1,2}, 4 and {7,8} give "1,2,4,7,8". With an empty floor array, the key begins with a
        /// comma.
        /// </summary>
        private string getKey(int[] aryFloor, int nAxis, int[] aryAxis)
        {
            string strKey = string.Empty;

            // キー変数を初期化
            foreach (int nItem in aryFloor)
            {
                if (strKey.Length <= 0)
                {
                    strKey = nItem.ToString();
                }
                else
                {
                    strKey += ("," + nItem.ToString());
                }
            }

            strKey += ("," + nAxis.ToString());

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            return strKey;
        }

        /// <summary>
        /// {1}, {5,6} and 2 give "1,5,6,2".
        /// </summary>
        private string getKey(int[] aryFloor, int[] aryAxis, int nDataType)
        {
            string strKey = string.Empty;

            // キー変数を初期化
            foreach (int nItem in aryFloor)
            {
                if (strKey.Length <= 0)
                {
                    strKey = nItem.ToString();
                }
                else
                {
                    strKey += ("," + nItem.ToString());
                }
            }

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            strKey += ("," + nDataType.ToString());

            return strKey;
        }

        /// <summary>
        /// 3, 7, {1,2} and 0 give "3,7,1,2,0".
        /// </summary>
        private string getKey(int nFloor, int nAxis, int[] aryAxis, int nDataType)
        {
            // キー変数を初期化
            string strKey = nFloor.ToString() + "," + nAxis.ToString();

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            strKey += ("," + nDataType.ToString());

            return strKey;
        }

        /// <summary>
        /// 2, {5,6} and 1 give "2,5,6,1".
        /// </summary>
        private string getKey(int nFloor, int[] aryAxis, int nDataType)
        {
            string strKey = nFloor.ToString();

            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            strKey += ("," + nDataType.ToString());

            return strKey;
        }


        /// <summary>
        /// {1,2}, 4, 7 and 8 give "1,2,4,7,8", the same string the floor-array, axis and axis-array
        /// overload builds for {1,2}, 4 and {7,8}.
        /// </summary>
        private string getKey(int[] aryFloor, int nAxis, int nAxisCross1, int nAxisCross2)
        {
            string strKey = string.Empty;

            // キー変数を初期化
            foreach (int nItem in aryFloor)
            {
                if (strKey.Length <= 0)
                {
                    strKey = nItem.ToString();
                }
                else
                {
                    strKey += ("," + nItem.ToString());
                }
            }

            strKey += ("," + nAxis.ToString());
            strKey += ("," + nAxisCross1.ToString());
            strKey += ("," + nAxisCross2.ToString());

            return strKey;
        }

        /// <summary>
        /// 3, 7, {1,2}, 1, 0 and 500 give "3,7,1,2,1,0,500".
        /// </summary>
        private string getKey(int nFloor, int nAxis, int[] aryAxis, int nAxisStart, int nPosition, int nDistance)
        {
            // キー変数を初期化
            string strKey = nFloor.ToString() + "," + nAxis.ToString();
            foreach (int nItem in aryAxis)
            {
                strKey += ("," + nItem.ToString());
            }

            strKey += ("," + nAxisStart.ToString() + "," + nPosition.ToString() + "," + nDistance.ToString());

            return strKey;
        }
        #endregion
        #region データ構造にSubレイヤの情報を含めないために最下層Floorを判定する
        /// <summary>
        /// Returns the FloorNo of the last Db012 row, in ModelList order, that has Id 1 and a
        /// Position below Double.MaxValue, or 0 when there is none. The FloorNo values themselves
        /// are not compared.
        /// </summary>
        private int GetLowestFloorNo()
        {
            int nNoFloor = 0;
            foreach (var model in ModelList)
            {
                if (model.GetType() != typeof(Db012_AspModelLayer)) continue;

                var modelConv = model as Db012_AspModelLayer;
                // Rows with another Id, or with Position at Double.MaxValue, are skipped.
                if (modelConv.Id != 1 || Double.MaxValue <= modelConv.Position) continue;

                nNoFloor = modelConv.FloorNo;
            }

            return nNoFloor;
        }
        #endregion
        #region データ構造にSubレイヤの情報を含めないためにアクセス時の検索キーを修正する convertxxxx
        /// <summary>
        /// 入出力時のレイヤ番号を内部データの形式に合わせて変換する
        /// Subレイヤを含む場合は32768で割った余りを返す
        /// 0は除外
        /// 念のためマイナスはプラスで処理
        /// </summary>
        /// <param name="nNoLayer">ユーザ用のレイヤNo</param>
        /// <returns>内部データ用のレイヤNo</returns>
        private int convertLayerNo(int nNoLayer)
        {
            // Examples: 5 gives 5, 32773 gives 5, -5 gives 5 and 0 gives 0. Math.Abs throws
            // OverflowException for int.MinValue.
            return Math.Abs(nNoLayer) % ConstForSubLayer;
        }
        #endregion
        #region ビルを前提とした断面線表記方法への対応 convertZnWithBno
        #region private bool IsBnoWithZn(int)
        /// <summary>
        /// BnoからZnを取得する時に断面線に付していなかったらBnoで何とかしようとする
        /// </summary>
        /// <param name="nNo">断面情報</param>
        /// <returns>取得する際に断面線情報を利用するかどうか</returns>
        private bool IsBnoWithZn(int nNo)
        {
            // True only when an order record exists for nNo, its Order is negative, and a section
            // name exists at the absolute Order. Order -12 with a section-name record 12 gives
            // true; Order 12 gives false.
            var model = GetDb11OrderModel(nNo);

            // 断面線情報？ かつ 断面名称テーブルから階層情報が取得できるかどうか
            if(model != null && 0 > model.Order && null != GetDb10SectionNameModel(Math.Abs(model.Order))){
                return true;
            }

            return false;
        }
        #endregion
        #region private int ConvertBnoWithZnToBno(int)
        /// <summary>
        /// 断面の情報の順序テーブルにて指定しているBno/Zn情報をBnoに変換
        /// </summary>
        /// <param name="nNo">断面No</param>
        /// <returns>Bno</returns>
        private int ConvertBnoWithZnToBno(int nNo)
        {
            // Applies the same test as IsBnoWithZn; on success it returns the absolute Order, so
            // -12 gives 12, and otherwise it returns 0.
            var model = GetDb11OrderModel(nNo);
            if ( null != model && 0 > model.Order && null != GetDb10SectionNameModel(Math.Abs(model.Order)) )
            {
                return Math.Abs(GetDb11OrderModel(nNo).Order);
            }

            return 0;
        }
        #endregion
        #region private int ConvertBnoWithZnToZn(int)
        /// <summary>
        /// 断面の情報の順序テーブルにて指定しているBno/Zn情報をZnに変換する
        /// </summary>
        /// <param name="nNo">断面No</param>
        /// <returns>Zn</returns>
        private int ConvertBnoWithZnToZn(int nNo)
        {

            // Finds the layer whose floor name holds the same digits as the leading digits of
            // section name nNo. Returns 0 when that section name is missing or no layer matches.
            var model = GetDb10SectionNameModel(nNo);
            if (null != model)
            {
                string str = "";
                var nameRef = model.Name;
                // Collects the digits at the very start of the section name and stops at the first
                // other character: "3G1" gives "3", "12B" gives "12" and "G1" gives an empty
                // string.
                for (int i = 0; i < nameRef.Length; ++i)
                {
                    if (nameRef[i] < '0' || '9' < nameRef[i])
                    {
                        break;
                    }

                    str += nameRef[i];
                }


                // Layers are tried in LayerList order, and the first match wins.
                foreach (var layer in LayerList)
                {
                    var floorRef = GetDb6FloorNameModel(layer.No);

                    string strTmp = "";
                    if (null != floorRef)
                    {
                        var nameRefFloor = floorRef.Name;
                        // For the floor name, the first run of digits is taken wherever it starts.
                        // Leading non-digits are skipped and the run ends at the next non-digit,
                        // so "F12A" gives "12" and "3FL" gives "3".
                        for (int i = 0; i < nameRefFloor.Length; ++i)
                        {
                            if ('0' > nameRefFloor[i] || '9' < nameRefFloor[i])
                            {
                                if(strTmp.Length > 0) break;
                            }
                            if ('0' <= nameRefFloor[i] && '9' >= nameRefFloor[i])
                            {
                                strTmp += nameRefFloor[i];
                            }
                        }
                    }

                    // This is a plain string comparison, so "03" and "3" do not match. If the
                    // section name has no leading digits, str is empty and matches the first layer
                    // whose floor name has no digits or that has no floor-name record.
                    if(str == strTmp)
                    {
                        return layer.No;
                    }
                }
            }
            return 0;
        }
        #endregion
        #endregion
        #endregion
    }

}
