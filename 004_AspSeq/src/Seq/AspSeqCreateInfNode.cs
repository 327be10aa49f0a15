/*
 * Builds the layer list and the axis list in ModelMng from the raw records in ModelMng.ModelList.
 * Do first turns Db012 layer records into general layers, then derives sub layers from them. It
 * then drops the sub layers named by negative-Id records and sorts all layers by Level, highest
 * first. Next it turns each qualifying Db015 plan record and its Db017 points into one axis per
 * layer inside a floor range, relying on that sorted order to switch creation on and off. The
 * private methods split axes into segments, intersect them with other axes on the same layer, and
 * register shared nodes in ModelMng.NodeList.
 */
using System;
using System.Collections.Generic;
using TalnoVo;

namespace AspSeq.Seq
{
	/// <summary>節点情報作成</summary>
	public class AspSeqCreateInfNode
	{
		//**************************************************************
		//I/F
		//**************************************************************
		#region 自

		/// <summary>モデル管理</summary>
		public Model.AspMngModel ModelMng { get; set; }

		#endregion

		//**************************************************************
		//処理
		//**************************************************************

		#region 自

		/// <summary>処理</summary>
		/// <returns>結果</returns>
		public bool Do()
		{

			// bResult is only ever assigned true in this method, so Do returns true whenever it
			// completes.
			bool bResult = true;

#region レイヤ

			//レイヤ情報の取り込み（一般）
			foreach (AspDataBase.Model.AspModelAbst tmpModel in ModelMng.ModelList)
			{
				AspDataBase.Model.Db012_AspModelLayer dbLayer = tmpModel as AspDataBase.Model.Db012_AspModelLayer;
				// Only Db012 records with Id 1 describe general layers; the record's FloorNo
				// doubles as the layer No, and its Position becomes the Level.
				if (dbLayer != null && dbLayer.Id == 1)
				{
					Model.AspInfLayer infLayer= new Model.AspInfLayer();
					infLayer.No = dbLayer.FloorNo;
					infLayer.Type = Model.AspInfLayer.EnumLayer.GeneralLayer;
					infLayer.FloorNo = dbLayer.FloorNo;
					infLayer.Level = dbLayer.Position;
					ModelMng.LayerList.Add(infLayer);
				}
			}

			//レイヤ情報の取り込み（補助）
			Model.AspLstLayer lstGeneralLayer = new Model.AspLstLayer();
			// New sub layers are gathered in lstGeneralLayer and appended only after this loop, so
			// LayerList is not changed while it is being enumerated below.
			foreach (AspDataBase.Model.AspModelAbst tmpModel in ModelMng.ModelList)
			{
				AspDataBase.Model.Db012_AspModelLayer dbLayer = tmpModel as AspDataBase.Model.Db012_AspModelLayer;
				// Id 2 records define sub layers: Control 0 attaches one to every general layer,
				// while any other Control value attaches one only to the first general layer whose
				// FloorNo equals it.
				if (dbLayer != null && dbLayer.Id == 2)
				{
					if (dbLayer.Control == 0)
					{
						//全一般レイヤ
						foreach (Model.AspInfLayer tmpInfLayer in ModelMng.LayerList)
						{
							if (tmpInfLayer.Type == Model.AspInfLayer.EnumLayer.GeneralLayer)
							{
								Model.AspInfLayer infLayer = new Model.AspInfLayer();
								infLayer.Type = Model.AspInfLayer.EnumLayer.SubLayer;
								infLayer.FloorNo = dbLayer.FloorNo;
								// The sub layer sits Position away from its general layer, so a
								// negative Position places it below.
								infLayer.Level = tmpInfLayer.Level + dbLayer.Position;
								// Numbering example: general No 3, record FloorNo 2, Position -0.5
								// gives No 2 + 2*ConstForSubLayer if a general layer No 2 exists,
								// otherwise 3 + 2*ConstForSubLayer; with Position 0.5 it is 3 +
								// 2*ConstForSubLayer.
								if (dbLayer.Position < 0d)
								{
									//繰下の場合
									if (ModelMng.LayerList.Find(Model.AspInfLayer.EnumLayer.GeneralLayer, tmpInfLayer.No - 1) != null)
									{
										//繰下位置の下に一般レイヤがある場合
										infLayer.No = tmpInfLayer.No - 1 + dbLayer.FloorNo * Model.AspMngModel.ConstForSubLayer;
									}
									else
									{
										infLayer.No = tmpInfLayer.No + dbLayer.FloorNo * Model.AspMngModel.ConstForSubLayer;
									}
								}
								else
								{
									//繰上の場合
									infLayer.No = tmpInfLayer.No + dbLayer.FloorNo * Model.AspMngModel.ConstForSubLayer;
								}
								lstGeneralLayer.Add(infLayer);
							}
						}
					}
					else
					{
						//一つの一般レイヤ
						foreach (Model.AspInfLayer tmpInfLayer in ModelMng.LayerList)
						{
							if (tmpInfLayer.Type == Model.AspInfLayer.EnumLayer.GeneralLayer &&
								tmpInfLayer.FloorNo == dbLayer.Control)
							{
								Model.AspInfLayer infLayer = new Model.AspInfLayer();
								infLayer.Type = Model.AspInfLayer.EnumLayer.SubLayer;
								infLayer.FloorNo = dbLayer.FloorNo;
								infLayer.Level = tmpInfLayer.Level + dbLayer.Position;
								if (dbLayer.Position < 0d)
								{
									//繰下の場合
									if (ModelMng.LayerList.Find(Model.AspInfLayer.EnumLayer.GeneralLayer, tmpInfLayer.No - 1) != null)
									{
										//繰下位置の下に一般レイヤがある場合
										infLayer.No = tmpInfLayer.No - 1 + dbLayer.FloorNo * Model.AspMngModel.ConstForSubLayer;
									}
									else
									{
										infLayer.No = tmpInfLayer.No + dbLayer.FloorNo * Model.AspMngModel.ConstForSubLayer;
									}
								}
								else
								{
									//繰上の場合
									infLayer.No = tmpInfLayer.No + dbLayer.FloorNo * Model.AspMngModel.ConstForSubLayer;
								}
								lstGeneralLayer.Add(infLayer);
								// Stops at the first matching general layer, so a repeated floor
								// number still yields only one sub layer per record.
								break;
							}
						}
					}
				}
			}
			ModelMng.LayerList.AddRange(lstGeneralLayer);

			//レイヤ情報の取り込み（補助データ）
			foreach (AspDataBase.Model.AspModelAbst tmpModel in ModelMng.ModelList)
			{
				AspDataBase.Model.Db012_AspModelLayer dbLayer = tmpModel as AspDataBase.Model.Db012_AspModelLayer;
				if (dbLayer != null && dbLayer.Id < 0)
				{
					// Negative Id records remove a sub layer: Id -3 with FloorNo 2 targets No
					// 2*ConstForSubLayer + 3, the number a raised sub layer from general layer 3
					// would get; only the first match is removed, and nothing happens without one.
					int createFloorNo = Math.Abs(dbLayer.Id);
					int nNoLayerTarget = Model.AspMngModel.ConstForSubLayer * dbLayer.FloorNo + createFloorNo;
					Model.AspInfLayer infLayer = ModelMng.LayerList.Find(delegate(Model.AspInfLayer model)
					{
						bool bMatch = false;
						//タイプチェック
						if (model.No == nNoLayerTarget && model.Type == Model.AspInfLayer.EnumLayer.SubLayer)
						{
							bMatch = true;
						}
						return bMatch;
					});
					if (infLayer != null)
					{
						//補助層レイヤから削除する
						ModelMng.LayerList.Remove(infLayer);
					}
				}
			}

			//補助データを作成したあとに、レイヤに従って並び替え
			ModelMng.LayerList.Sort(delegate(Model.AspInfLayer x, Model.AspInfLayer y)
			{
				// Sorts by Level, highest first: levels 10, 3, 6 become 10, 6, 3. Layers with
				// equal Level compare as equal.
				int nResult = 0;
				if (x.Level > y.Level)
				{
					//降順
					nResult = -1;
				}
				else if (x.Level < y.Level)
				{
					//降順
					nResult = 1;
				}
				return nResult;
			});

#endregion

			//通芯情報作成
			foreach (AspDataBase.Model.AspModelAbst tmpModel in ModelMng.ModelList)
			{
				AspDataBase.Model.Db015_AspModelPlan dbPlan = tmpModel as AspDataBase.Model.Db015_AspModelPlan;
				//II型以下のみ処理する
				if (dbPlan != null && dbPlan.Type <= AspDataBase.Model.Db015_AspModelPlan.EnumType.II)
				{
					// Only plan records of Type II or lower with ControlArray[2] > 0 open an axis;
					// ControlArray[0] is the axis number and ControlArray[1] the start floor.
					if (dbPlan.ControlArray[2] > 0)
					{
						int nNoAxis = dbPlan.ControlArray[0];
						int nFloorNoStart = dbPlan.ControlArray[1];
						// The end floor stays 0 when no closing record is found.
						int nFloorNoEnd = 0;
						//終了階の検索
						foreach (AspDataBase.Model.AspModelAbst abstModel in ModelMng.ModelList)
						{
							AspDataBase.Model.Db015_AspModelPlan dbPlanCp = abstModel as AspDataBase.Model.Db015_AspModelPlan;
							if (dbPlanCp != null && dbPlanCp.Type <= AspDataBase.Model.Db015_AspModelPlan.EnumType.II)
							{
								// A record with the same axis number and ControlArray[2] <= 0
								// closes the axis; the first such record's ControlArray[1] is the
								// end floor.
								if (dbPlanCp.ControlArray[2] <= 0 && dbPlanCp.ControlArray[0] == dbPlan.ControlArray[0])
								{
									nFloorNoEnd = dbPlanCp.ControlArray[1];
									break;
								}
							}
						}

						//通芯位置作成(Dim)
						KsLstPoint lstPoint = new KsLstPoint();
						if (dbPlan.ControlArray[2] > 0)
						{
							// The polyline starts at the plan record's own point and continues
							// with the point of every Db017 record sharing its No, in ModelList
							// order.
							lstPoint.Add(new KsPoint(dbPlan.DataArray[0], dbPlan.DataArray[1]));
							foreach (AspDataBase.Model.AspModelAbst abstModelOp in ModelMng.ModelList)
							{
								AspDataBase.Model.Db017_AspModelPlan dbPlanOp = abstModelOp as AspDataBase.Model.Db017_AspModelPlan;
								if (dbPlanOp != null && dbPlanOp.No == dbPlan.No)
								{ 
									lstPoint.Add(new KsPoint(dbPlanOp.DataArray[0], dbPlanOp.DataArray[1]));
								}
							}
						}

						//開始チェック
						bool bNextCreate = false;
						// Start floor 0 turns creation on before the walk begins.
						if (nFloorNoStart == 0)
						{
							//一般レイヤの最下階床上
							bNextCreate = true;
						}

						//通芯作成
						foreach (Model.AspInfLayer infLayerGen in ModelMng.LayerList)
						{

							// LayerList is sorted by descending Level, so axes are created from
							// the start floor's general layer through the layers that follow it,
							// until the end floor's general layer. The end check runs after the
							// start check, so the end floor's layer gets no axis, and a start
							// equal to the end yields none there.
							if (infLayerGen.Type == Model.AspInfLayer.EnumLayer.GeneralLayer &&
								infLayerGen.FloorNo == nFloorNoStart)
							{
								//開始階
								bNextCreate = true;
							}
							if (infLayerGen.Type == Model.AspInfLayer.EnumLayer.GeneralLayer &&
								infLayerGen.FloorNo == nFloorNoEnd)
							{
								//終了階
								bNextCreate = false;
							}

							//通芯情報作成
							if (bNextCreate)
							{
								// One axis object is made per layer in range, sub layers included,
								// each with the same number and point coordinates.
								Model.AspInfAxis infAxis = new Model.AspInfAxis();
								infAxis.No = nNoAxis;
								infAxis.Layer = infLayerGen;
								foreach (KsPoint tmpPoint in lstPoint)
								{
									infAxis.PointList.Add(new TalnoVo.KsPoint(tmpPoint));
								}
								ModelMng.AxisList.Add(infAxis);
							}
						}
					}
				}
			}
			return bResult;
		}

#endregion


		//**************************************************************
		//処理（プライベート）
		//**************************************************************

		#region 処理（プライベート）

		/// <summary>節点リストの作成</summary>
		/// <param name="infAxis">対象通り芯</param>
		private void createNodeList(Model.AspInfAxis infAxis)
		{
			KsLstPoint lstPoint = getIntersectPoint(infAxis);

			foreach (KsPoint tmpPoint in lstPoint)
			{
				// Nodes are looked up by X, Y and layer Level, so axes crossing at one point on a
				// layer share a single node, which goes into both the axis and the layer node
				// lists.
				Model.AspInfNode node = ModelMng.NodeList.Find(tmpPoint.X, tmpPoint.Y, infAxis.Layer.Level);
				if (node == null)
				{
					node = new Model.AspInfNode();
					node.X = tmpPoint.X;
					node.Y = tmpPoint.Y;
					node.Z = infAxis.Layer.Level;
					ModelMng.NodeList.Add(node);
				}
				infAxis.NodeList.AddNode(node);
				infAxis.Layer.NodeList.AddNode(node);
			}

		}

		/// <summary>通芯リストとの交点リストの取得</summary>
		/// <param name="infAxisThis">交点調べる元</param>
		/// <returns>交点リスト</returns>
		private KsLstPoint getIntersectPoint(Model.AspInfAxis infAxisThis)
		{
			KsLstPoint lstPoint = new KsLstPoint();

			KsPoint pointThisStart = null;
			KsPoint pointThisEnd = null;
			// Points are taken as consecutive segments: points A, B, C give segments A-B and B-C,
			// and an axis with fewer than two points yields an empty list.
			foreach (KsPoint tmpPoint in infAxisThis.PointList)
			{
				//部材の切りわけ
				if (pointThisEnd == null)
				{
					pointThisEnd = tmpPoint;
				}
				else
				{
					pointThisStart = pointThisEnd;
					pointThisEnd = tmpPoint;

					//部材ごとの交点リスト作成
					KsLstPoint lstPointTmp = getIntersectPointList(infAxisThis, pointThisStart, pointThisEnd);
					lstPoint.AddPoint(lstPointTmp);
				}
			}

			return lstPoint;
		}

		/// <summary>部材ごとの交点リスト作成</summary>
		/// <param name="infAxisThis">対象通芯</param>
		/// <param name="ptThisStart">部材始点</param>
		/// <param name="ptThisEnd">部材終点</param>
		/// <returns>交点リスト</returns>
		private KsLstPoint getIntersectPointList(Model.AspInfAxis infAxisThis, KsPoint ptThisStart, KsPoint ptThisEnd)
		{
			KsLstPoint lstPoint = new KsLstPoint();
			// The segment's own end points are always included, so nodes exist at segment ends
			// even where no other axis crosses.
			lstPoint.AddPoint(ptThisStart);//始点を加える
			lstPoint.AddPoint(ptThisEnd);//終端を加える

			//全部の通芯とあたるまで
			foreach (Model.AspInfAxis infAxisOther in ModelMng.AxisList)
			{
				//自分の通芯は省く 一致レイヤ
				if (infAxisThis.No != infAxisOther.No && infAxisThis.Layer.No == infAxisOther.Layer.No)
				{
					//通芯から交点を求める
					getIntersectPointList(ptThisStart, ptThisEnd, infAxisOther, lstPoint);
				}
			}

			//ソートして返す
			lstPoint.Sort(ptThisStart);

			// The list now holds the segment ends plus crossings with axes of a different number
			// on the same layer No, sorted relative to ptThisStart.
			return lstPoint;
		}

		/// <summary>他の通芯との交点リストを作る（通芯のセグメント繰り返し）</summary>
		/// <param name="ptThisStart">部材始点</param>
		/// <param name="ptThisEnd">部材終点</param>
		/// <param name="infAxisOther">他の通芯</param>
		/// <param name="lstPoint">交点の格納先</param>
		private void getIntersectPointList(KsPoint ptThisStart, KsPoint ptThisEnd, Model.AspInfAxis infAxisOther, KsLstPoint lstPoint)
		{
			KsPoint pointOtherStart = null;
			KsPoint pointOtherEnd = null;
			foreach (KsPoint tmpPoint in infAxisOther.PointList)
			{
				// Walks the other axis segment by segment, in the same pairing as the segments of
				// this axis, and stores each non-null crossing.
				if (pointOtherEnd == null)
				{
					pointOtherEnd = tmpPoint;
				}
				else
				{
					pointOtherStart = pointOtherEnd;
					pointOtherEnd = tmpPoint;
					//交点を求めて格納
					KsPoint ptInt = getIntersectPoint(ptThisStart, ptThisEnd, pointOtherStart, pointOtherEnd);
					if (ptInt != null)
					{
						lstPoint.Add(ptInt);
					}
				}
			}
		}

        /// <summary>交点を求める</summary>
        /// <param name="ptThisStart">始点</param>
        /// <param name="ptThisEnd">終点</param>
        /// <param name="ptOtherStart">他始点</param>
        /// <param name="ptOtherEnd">他終点</param>
        /// <returns>交点、交差しなければnull返す</returns>
        private KsPoint getIntersectPoint(KsPoint ptThisStart, KsPoint ptThisEnd, KsPoint ptOtherStart, KsPoint ptOtherEnd)
        {
            //許容誤差の設定
            KsGeo.Geo.Eps = 0.1;

            // Eps is set on the static KsGeo.Geo, so the 0.1 tolerance remains in place after this
            // method returns.
            KsLine lineThis = new KsLine(ptThisStart, ptThisEnd);
            KsLine lineOther = new KsLine(ptOtherStart, ptOtherEnd);

            //交点
            KsPoint ptInt = lineThis.GetIntersectPoint(lineOther);

            return ptInt;

        }

#endregion

	}
}
