/*
 * Turns one grid axis into a plan outline record that runs from one end of its nodes to the other.
 * It also adds an end-point record and, when the axis has a name, a name record, and all three
 * share one number. The outline's layer is the floor number of the lowest layer record already in
 * the model list, so layer records must exist before any axis is processed. Nodes closer than 0.01
 * to a kept node are merged. The axis direction follows whichever of X or Y spans more.
 */
using AspDataBase.Model;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using System.Collections.Generic;
using System;
using TalnoVo;
using System.Linq;

namespace StbSeq.Seq {
    public class StbSeqCreateModelAxis : StbSeqCreateModelAbst {
        /// <summary>
        /// Counts axes handled by this instance, and each run takes the next number.
        /// </summary>
        private int No { get; set; }

        //// 座標値比較時の最大値・最小値範囲を決める値（例えば0.01なら±0.01となる。
        private readonly double rErrorAllow = 0.01;

        /// <summary>
        /// Returns false and adds nothing when StbModel is not an axis or when the axis has fewer
        /// than two node ids.
        /// </summary>
        protected override bool onDo() {
            bool ret = false;
            StbXY_Axis stbXYAxis = StbModel as StbXY_Axis;
            if (stbXYAxis is null) return ret;
            List<StbNodeid> nodeIdList = stbXYAxis.NodeIdList;
            // 通り芯に節点が無い場合何もしない
            if (nodeIdList.Count <= 1) return ret;

            // 全のレベルを取得
            int layerNo = 0;
            // Collects only the layer records, and First below throws if there are none.
            AspLstModel lstModel = new AspLstModel();
            foreach (var aspModel in this.ModelMng.ModelList) {
                if (aspModel is Db012_AspModelLayer item) lstModel.Add(item);
            }

            // 昇順でリストをソート
            lstModel.Sort((modelLayer1, modelLayer2) => {
                int order = 0;
                Db012_AspModelLayer layer1 = modelLayer1 as Db012_AspModelLayer;
                Db012_AspModelLayer layer2 = modelLayer2 as Db012_AspModelLayer;
                if (layer1.Position > layer2.Position) {
                    order = 1;
                } else if (layer1.Position < layer2.Position) {
                    order = -1;
                } else {
                    order = 0;
                }
                return order;
            });
            // After the ascending sort by Position, the first record is the lowest layer, and its
            // FloorNo becomes the outline's layer.
            layerNo = (lstModel.First() as Db012_AspModelLayer).FloorNo;

            // 通り芯の節点座標を全て取得して座標値の最小値・最大値の差の大きい方で
            // 並び換えて一番、始点側を取得する。
            KsLstPoint points = new KsLstPoint();
            double maxX = double.MinValue; double minX = double.MaxValue;
            double maxY = double.MinValue; double minY = double.MaxValue;
            int cnt = 0;

            double rValueRangeMax = 0; double rValueRangeMin = 0;

            // Node ids that resolve to no node are skipped.
            foreach (var nodeId in nodeIdList) {
                int id = nodeId.NodeId;
                StbNode node = getNodeModel(id);
                if (!(node is null)) {
                    double x = node.X;
                    double y = node.Y;
                    KsPoint pt = new KsPoint(x, y);
                    // Points are treated as duplicates when they lie within 0.01 of each other,
                    // as the same grid point does on every story.
                    rValueRangeMax = pt.Length + rErrorAllow;
                    rValueRangeMin = pt.Length - rErrorAllow;

                    // A node is kept only if no kept point lies within 0.01 of it. The minimum and
                    // maximum coordinates are updated only for kept points.
                    if (!points.Exists((KsPoint point) => {
                        bool isNear = false;
                        if (point.GetLength(pt) < rErrorAllow) {
                            isNear = true;
                        }
                        return isNear;
                    })) {
                        // 点を追加して最大値・最小値を更新
                        points.AddPoint(new KsPoint(x, y));
                        if (x > maxX) maxX = x;
                        if (x < minX) minX = x;
                        if (y > maxY) maxY = y;
                        if (y < minY) minY = y;

                        // カウントアップ
                        cnt ++;
                    }
                }
            }
            // Spans of the kept points: nodes at (0,0), (6000,0) and (12000,0) give 12000 in X and
            // 0 in Y.
            double dSaX = Math.Abs(maxX - minX); double dSaY = Math.Abs(maxY-minY);

            // An equal span in both directions is treated as the X direction.
            bool isXY = true;
            if ( dSaX < dSaY ) {
                isXY = false;
            }

            KsPoint startPoint;
            KsPoint endPoint;
            if (isXY) {
                // OrderBy is stable, so sorting by Y and then by X orders the points by X with
                // ties broken by Y. The first point is the low end of the axis and the last point
                // is the high end.
                KsPoint[] tempArray = points.OrderBy(p => p.Y).ToArray().OrderBy(p => p.X).ToArray();
                points.Clear();
                points.AddRange(tempArray);
                startPoint = points.First();
            } else {
                KsPoint[] tempArray = points.OrderBy(p => p.X).ToArray().OrderBy(p => p.Y).ToArray();
                points.Clear();
                points.AddRange(tempArray);
                startPoint = points.First();
            }

            /// Model設定
            // 輪郭データ
            var modelPlan = new Db015_AspModelPlan();
            // The outline and end-point records share this number, and the story control slot
            // takes the same value.
            modelPlan.No = ++No;
            modelPlan.Type = 1; // 輪郭
            modelPlan.ControlArray[(int)Db015_AspModelPlan.TypeControl.story] = this.No;
            modelPlan.ControlArray[(int)Db015_AspModelPlan.TypeControl.layer] = layerNo;
            modelPlan.ControlArray[(int)Db015_AspModelPlan.TypeControl.kind] = 2; // 指示点
            modelPlan.DataArray[(int)Db015_AspModelPlan.TypeData.x] = startPoint.X;
            modelPlan.DataArray[(int)Db015_AspModelPlan.TypeData.y] = startPoint.Y;
            this.ModelMng.ModelList.Add(modelPlan);

            // The end-point record is filled through the outline record's data slot indexes.
            endPoint = points.Last();
            var modelPlan17 = new Db017_AspModelPlan();
            modelPlan17.No = No;
            modelPlan17.Id = 2; // 始点・終点IDは2
            modelPlan17.DataArray[(int)Db015_AspModelPlan.TypeData.x] = endPoint.X;
            modelPlan17.DataArray[(int)Db015_AspModelPlan.TypeData.y] = endPoint.Y;
            this.ModelMng.ModelList.Add(modelPlan17);

            // 通芯名
            if (!string.IsNullOrWhiteSpace(stbXYAxis.Name)) {
                // The name record carries the same number so that it pairs with the outline.
                var m007 = new Db007_AspModelNameAxis();
                m007.Name = stbXYAxis.Name;
                m007.No = No;
                this.ModelMng.ModelList.Add(m007);
            }

            ret = true;
            return ret;
        }
    }
}
