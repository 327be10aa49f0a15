/*
 * Converts one brace from the loaded structural model into a record for the 3D model tables. A
 * vertical brace becomes a wall-type record (Db118) holding four corner points, and any other
 * brace kind becomes a slab-type record (Db115) holding a quadrilateral outline and plane
 * coefficients. onDo reads the brace and its section from the base class, looks up nodes through
 * getNodeModel and the shared node and brace lists, and hands the finished record to addModel.
 * Each brace's Flag is state shared across calls: a brace merged into another brace's record gets
 * Flag set, so its own later onDo returns at once and GetDiagonalBrace skips it. CompareXZ and
 * CompareYZ order the wall corners, while GetDiagonalBrace, getPlaneCoefficient and IsCwOrCcw
 * build the slab outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static DordeVex.Framework.ObviVo;

using Microsoft.Practices.Prism.Logging;

using AspDataBase;
using AspDataBase.Model;

using StbDataBase;
using StbDataBase.NSXml.NSST_BRIDGE;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;

namespace StbSeq.Seq {
	//ﾌﾞﾚｰｽ
	public class StbSeqCreateModelApiBrace : StbSeqCreateModelAbst {
		/// <summary>
		/// Suffix of the member ID for wall-type records, -(10000 × each-section number + this
		/// value), so each-section number 3 gives -30078.
		/// </summary>
		readonly int s_nNoRec = 78;

		//ﾌﾞﾚｰｽの方向ﾍﾞｸﾄﾙの種類
		private enum EnumTypeBrace {
			X,  //X方向
			N,	//45º
			Z   //Z方向
		};

		/// <summary>
		/// 変換処理ﾒｲﾝ部
		/// </summary>
		/// <returns></returns>
		protected override bool onDo() {
			// Stays true unless the brace or section is missing or a four-corner wall cannot place
			// the brace; a caught exception leaves it unchanged, so a logged failure can still
			// return true.
			bool bRet = true;

			StbBrace modelBrace = StbModel as StbBrace;
			StbSecBrace_S modelSecS = SectionInf.SectionModel as StbSecBrace_S;


			try {

				if (modelBrace == null || modelSecS == null) { bRet = false; return bRet; }
				// A brace already absorbed into another brace's record is skipped but still counts
				// as success.
				if (modelBrace.Flag) { return bRet; }

				if (modelSecS.BraceKind==StbSecBrace_S.EnumKindBrace.VERTICAL) {

					//3D用ﾏｽﾀｰ(ﾌﾞﾚｰｽ,座標)
					var modelApiWall = new Db118_AspModelApiWall();
					modelApiWall.LayerNoArray[0] = 0;											//ﾚｲﾔｰ番号(0)
					modelApiWall.LayerNoArray[1] = 0;
					modelApiWall.AxisNo = 0;
					modelApiWall.AxisNoArray[0] = 0;											//通り芯番号始点
					modelApiWall.AxisNoArray[1] = 0;											//通り芯番号終点


					modelApiWall.DataType = 102;												//ﾃﾞｰﾀﾀｲﾌﾟ

					//ﾌﾞﾚｰｽID
					modelApiWall.IntDataArray[0] = modelBrace.Id;

					//部材ID
					modelApiWall.IntDataArray[1] = -(10000 * SectionInf.AspEachSectionNo + s_nNoRec);

					//断面ID
					if (SectionInf.AspCommonSectionNo != SectionInf.AspEachSectionNo) {
						// Section ID packs both numbers when they differ: common 2 and each 5 give
						// 20005. When they are equal, only 10000 × common is stored, e.g. 20000.
						modelApiWall.IntDataArray[3] = 10000 * SectionInf.AspCommonSectionNo + SectionInf.AspEachSectionNo;			//ﾌﾞﾚｰｽ断面ID						
					}
					else {
						modelApiWall.IntDataArray[3] = 10000 * SectionInf.AspCommonSectionNo;			//ﾌﾞﾚｰｽ断面ID						
					}
					modelApiWall.IntDataArray[4] = 0;											//定着ﾀｲﾌﾟ始端
					modelApiWall.IntDataArray[5] = 0;											//定着ﾀｲﾌﾟ終端

					//ﾌﾞﾚｰｽ始端終端座標			
					StbNode modelNodeStart = getNodeModel(modelBrace.StartNodeId);
					StbNode modelNodeEnd = getNodeModel(modelBrace.EndNodeId);
					double rXStart = modelNodeStart.X;
					double rYStart = modelNodeStart.Y;
					double rZStart = modelNodeStart.Z;
					double rXEnd = modelNodeEnd.X;
					double rYEnd = modelNodeEnd.Y;
					double rZEnd = modelNodeEnd.Z;

					// These are the two missing corners of the brace's vertical rectangle. This
					// node takes the start's X and Y with the end's Z, and the next takes the
					// end's X and Y with the start's Z, each matched within 0.01 on every axis;
					// Find returns null when no node lies there.
					StbNode modelNodeStartAnotherStb = ModelMng.StBridgeMngModel.Root_StbModel.StbNodes.Find(model => {
						bool bRetEx = false;
						if (equalNear(model.X, rXStart, 0.01) && equalNear(model.Y, rYStart, 0.01) && equalNear(model.Z, rZEnd, 0.01))
						{
							bRetEx = true;
						}
						return bRetEx;
					});

					StbNode modelNodeEndAnotherStb = ModelMng.StBridgeMngModel.Root_StbModel.StbNodes.Find(model => {
						bool bRetEx = false;
						if (equalNear(model.X, rXEnd, 0.01) && equalNear(model.Y, rYEnd, 0.01) && equalNear(model.Z, rZStart, 0.01))
						{
							bRetEx = true;
						}
						return bRetEx;
					});

					// The list reaches four entries only when both brace ends and both extra
					// corners were found.
					List<StbNode> lstNodesOrderSet = new List<StbNode>();

					if (modelNodeStart != null)
					{
						lstNodesOrderSet.Add(modelNodeStart);
					}

					if (modelNodeEnd != null)
					{
						lstNodesOrderSet.Add(modelNodeEnd);
					}

					if (modelNodeStartAnotherStb != null)
					{
						lstNodesOrderSet.Add(modelNodeStartAnotherStb);
					}

					if (modelNodeEndAnotherStb != null)
					{
						lstNodesOrderSet.Add(modelNodeEndAnotherStb);
					}

					// The sort axis is the horizontal direction the brace runs along: equal X
					// means a Y–Z plane, equal Y an X–Z plane, and a skewed brace uses whichever
					// of X or Y changes more. Both comparers put lower Z first, so entries 0 and 1
					// are the bottom corners and 2 and 3 the top ones, each pair in increasing
					// horizontal coordinate.
					if (equalNear(rXStart, rXEnd, 0.01))
					{
						lstNodesOrderSet.Sort(CompareYZ);
					}
					else if (equalNear(rYStart, rYEnd, 0.01))
					{
						lstNodesOrderSet.Sort(CompareXZ);
					}
					else
					{
						if (Math.Abs(rXEnd - rXStart) >= Math.Abs(rYEnd - rYStart))
						{
							lstNodesOrderSet.Sort(CompareXZ);
						}
						else 
						{
							lstNodesOrderSet.Sort(CompareYZ);
						}
					}

					int nIdNode = 0;

					if (lstNodesOrderSet.Count == 4)
					{
						foreach (var node in lstNodesOrderSet)
						{
							// Corners go out as consecutive X, Y, Z triples at offsets 0, 3, 6 and
							// 9, in sorted order.
							modelApiWall.DoubleDataArray[0 + 3 * nIdNode] = node.X;
							modelApiWall.DoubleDataArray[1 + 3 * nIdNode] = node.Y;
							modelApiWall.DoubleDataArray[2 + 3 * nIdNode] = node.Z;
							++nIdNode;
						}

						if (modelNodeStartAnotherStb != null && modelNodeEndAnotherStb != null)
						{
							// Looks for a brace joining the two extra corners in either direction,
							// i.e. the crossing member of an X-brace. The predicate sets that
							// brace's Flag so it is not converted again on its own.
							var modelBrace1 = ModelMng.StBridgeMngModel.Root_StbModel.MemberMngModel.BraceMemberModelList.Find(model => {
								bool bBrace = false;
								var modelBraceTarget = model as StbBrace;
								if (modelBraceTarget != null)
								{
									if ((modelBraceTarget.StartNodeId == modelNodeStartAnotherStb.Id && modelBraceTarget.EndNodeId == modelNodeEndAnotherStb.Id) || (modelBraceTarget.StartNodeId == modelNodeEndAnotherStb.Id && modelBraceTarget.EndNodeId == modelNodeStartAnotherStb.Id))
									{
										bBrace = true;
										modelBraceTarget.Flag = true;
									}
								}
								return bBrace;
							});

							// IntDataArray[2] is 0 when the crossing brace exists. Otherwise it is
							// 2 when the lower end sits at the bottom corner with the smaller
							// horizontal coordinate, and 1 when it sits at the larger one.
							// Example: start (0,0,0) and end (6,0,4) sort to
							// (0,0,0),(6,0,0),(0,0,4),(6,0,4); entry 0 is the start and start.Z <
							// end.Z, giving 2.
							if (modelBrace1 != null)
							{
								modelApiWall.IntDataArray[2] = 0;
							}
							else if (lstNodesOrderSet[0] == modelNodeStart)
							{
								modelApiWall.IntDataArray[2] = modelNodeStart.Z < modelNodeEnd.Z ? 2 : 1;
							}
							else if (lstNodesOrderSet[0] == modelNodeEnd)
							{
								modelApiWall.IntDataArray[2] = modelNodeStart.Z < modelNodeEnd.Z ? 1 : 2;
							}
							else if (lstNodesOrderSet[1] == modelNodeStart)
							{
								modelApiWall.IntDataArray[2] = modelNodeStart.Z < modelNodeEnd.Z ? 1 : 2;
							}
							else if (lstNodesOrderSet[1] == modelNodeEnd)
							{
								modelApiWall.IntDataArray[2] = modelNodeStart.Z < modelNodeEnd.Z ? 2 : 1;
							}
							else
							{
								// Neither brace end is a bottom corner, so no wall record is added
								// and the method reports failure.
								bRet = false;
								return bRet;
							}
						}
					}
					else
					{
						// Without all four corners, the outline is the brace itself written as
						// start, end, end, start, so the layout still fills twelve values.
						modelApiWall.DoubleDataArray[0] = modelNodeStart.X;
						modelApiWall.DoubleDataArray[1] = modelNodeStart.Y;
						modelApiWall.DoubleDataArray[2] = modelNodeStart.Z;
						modelApiWall.DoubleDataArray[3] = modelNodeEnd.X;
						modelApiWall.DoubleDataArray[4] = modelNodeEnd.Y;
						modelApiWall.DoubleDataArray[5] = modelNodeEnd.Z;
						modelApiWall.DoubleDataArray[6] = modelNodeEnd.X;
						modelApiWall.DoubleDataArray[7] = modelNodeEnd.Y;
						modelApiWall.DoubleDataArray[8] = modelNodeEnd.Z;
						modelApiWall.DoubleDataArray[9] = modelNodeStart.X;
						modelApiWall.DoubleDataArray[10] = modelNodeStart.Y;
						modelApiWall.DoubleDataArray[11] = modelNodeStart.Z;
					}

					addModel(modelApiWall);

				}
				else{
					//3D用ﾏｽﾀｰ(床ｽﾗﾌﾞ,座標)
					var modelApiSlab = new Db115_AspModelApiSlab();
					modelApiSlab.LayerNo = 0;													//ﾚｲﾔｰ番号(0)
					modelApiSlab.AxisCount = 4;													//通り芯本数 4
					//仮通り芯
					modelApiSlab.AxisNoArray[0] = -(modelBrace.Id * 10 + 1);
					modelApiSlab.AxisNoArray[1] = -(modelBrace.Id * 10 + 2);
					modelApiSlab.AxisNoArray[2] = -(modelBrace.Id * 10 + 3);
					modelApiSlab.AxisNoArray[3] = 0;

					modelApiSlab.DataType = 103;												//ﾃﾞｰﾀﾀｲﾌﾟ

					modelApiSlab.IntDataArray[0] = modelBrace.Id;								//ﾌﾞﾚｰｽID
					// Member ID here uses the fixed suffix 105 rather than s_nNoRec, e.g.
					// each-section number 3 gives -30105.
					modelApiSlab.IntDataArray[1] = -(10000 * SectionInf.AspEachSectionNo + 105);//部材ID
					modelApiSlab.IntDataArray[2] = 0;											//床開口正負

					modelApiSlab.IntDataArray[3] = 0;											//ﾕﾆｵﾝﾌﾗｸﾞ
					modelApiSlab.IntDataArray[4] = 0;											//応力解析床ﾌﾗｸﾞ
					modelApiSlab.IntDataArray[5] = 0;											//支持構面の指定

					modelApiSlab.IntDataArray[6] = 0;											//開口基準高ﾌﾗｸﾞ
					modelApiSlab.IntDataArray[7] = 0;											//開口基準高さ
					//断面ID
					if (SectionInf.AspCommonSectionNo!=SectionInf.AspEachSectionNo) {
						// Same section-ID packing as the wall branch.
						modelApiSlab.IntDataArray[8] = 10000 * SectionInf.AspCommonSectionNo + SectionInf.AspEachSectionNo;			//ﾌﾞﾚｰｽ断面ID						
					}
					else
						modelApiSlab.IntDataArray[8] = 10000 * SectionInf.AspCommonSectionNo;			//ﾌﾞﾚｰｽ断面ID						
					modelApiSlab.IntDataArray[9] = 0;											//鉄骨仕口ﾀｲﾌﾟ
					// Another unflagged brace whose midpoint lies within 300 of this one's counts
					// as the other diagonal of the same panel; null means this brace alone spans
					// the panel.
					var modelBraceDiagonal = GetDiagonalBrace(modelBrace, 300.0 );				//ﾌﾞﾚｰｽが対角線を形成するかの判定
					var lstIdNode = new List<StbNodeid>();
					var modelNodePoints = new StbNode[4];	//四角形の頂点座標
					var idNodeNoRec = new StbNodeid[4]; ;			//四角形の座標の頂点ID
					idNodeNoRec[0] = new StbNodeid();
					idNodeNoRec[1] = new StbNodeid();
					idNodeNoRec[2] = new StbNodeid();
					idNodeNoRec[3] = new StbNodeid();
					double[] rAryCoefficient = new double[4];	//平面の方程式の係数[0]:x,[1]:y,[2]:z,[3]:定数項
					//ﾌﾞﾚｰｽが対角線を形成している場合
					if (modelBraceDiagonal != null) {
						//床面ｽﾗﾌﾞ座標
						idNodeNoRec[0].NodeId = modelBrace.StartNodeId; 
						idNodeNoRec[1].NodeId = modelBrace.EndNodeId;
						// The four vertices are this brace's two ends followed by the other
						// diagonal's two ends.
						idNodeNoRec[2].NodeId = modelBraceDiagonal.StartNodeId;
						idNodeNoRec[3].NodeId = modelBraceDiagonal.EndNodeId;
						//ﾕﾆｵﾝﾌﾗｸﾞ
						modelApiSlab.IntDataArray[3] = 1;
						//応力解析床ﾌﾗｸﾞ
						modelApiSlab.IntDataArray[4] = 1;
						// 重複して登録された対角線上のﾌﾞﾚｰｽのﾌﾗｸﾞを立てる
						modelBraceDiagonal.Flag = true;
					}
					else{
						//床面ｽﾗﾌﾞ座標
						StbNode modelNodeStart = getNodeModel(modelBrace.StartNodeId);
						StbNode modelNodeEnd = getNodeModel(modelBrace.EndNodeId);
						double rXStart = modelNodeStart.X;
						double rYStart = modelNodeStart.Y;
						double rZStart = modelNodeStart.Z;
						double rXEnd = modelNodeEnd.X;
						double rYEnd = modelNodeEnd.Y;
						double rZEnd = modelNodeEnd.Z;
						// Without a partner, the other two corners are searched for as nodes at
						// (end X, start Y) and (start X, end Y), accepting either brace end's Z
						// within 0.01. If either is missing, reading its Id throws and the catch
						// block logs the brace with no slab added.
						StbNode modelNodeEnd1 = ModelMng.StBridgeMngModel.Root_StbModel.StbNodes.Find(model =>
						{
							bool bRetEx = false;
							if (equalNear(model.X, rXEnd, 0.01) && equalNear(model.Y, rYStart, 0.01) && equalNear(model.Z, rZStart, 0.01) ||
								equalNear(model.X, rXEnd, 0.01) && equalNear(model.Y, rYStart, 0.01) && equalNear(model.Z, rZEnd, 0.01)
							   )
							{
								bRetEx = true;
							}
							return bRetEx;
						});
						StbNode modelNodeEnd2 = ModelMng.StBridgeMngModel.Root_StbModel.StbNodes.Find(model =>
						{
							bool bRetEx = false;
							if (equalNear(model.X, rXStart, 0.01) && equalNear(model.Y, rYEnd, 0.01) && equalNear(model.Z, rZEnd, 0.01) ||
								equalNear(model.X, rXStart, 0.01) && equalNear(model.Y, rYEnd, 0.01) && equalNear(model.Z, rZStart, 0.01)
							   )
							{
								bRetEx = true;
							}
							return bRetEx;
						});
						idNodeNoRec[0].NodeId = modelNodeStart.Id;
						idNodeNoRec[1].NodeId = modelNodeEnd.Id;
						idNodeNoRec[2].NodeId = modelNodeEnd1.Id;
						idNodeNoRec[3].NodeId = modelNodeEnd2.Id;
						//ﾕﾆｵﾝﾌﾗｸﾞ
						modelApiSlab.IntDataArray[3] = 0;
						//応力解析床ﾌﾗｸﾞ
						modelApiSlab.IntDataArray[4] = 1;
					}


					// Both branches feed the same ID lookup. The list passed to
					// getPlaneCoefficient keeps the order 0 to 3, so its base vector runs from
					// vertex 0 to vertex 3.
					modelNodePoints[0] = getNodeModel(idNodeNoRec[0].NodeId);
					modelNodePoints[1] = getNodeModel(idNodeNoRec[1].NodeId);
					modelNodePoints[2] = getNodeModel(idNodeNoRec[2].NodeId);
					modelNodePoints[3] = getNodeModel(idNodeNoRec[3].NodeId);

					//コレクションにセット
					for (int i = 0; i < 4; i++)
					{
						lstIdNode.Add(idNodeNoRec[i]);
					}

					// A result of -1 means the plane has no Z component; then no slab record is
					// added while the method still returns true.
					if (getPlaneCoefficient(lstIdNode, rAryCoefficient) > 0)
					{

						// XY points are written in vertex order 0, 2, 1, 3 so that the ends of
						// each diagonal, or the brace ends and the opposite corners, alternate
						// around the outline instead of crossing it.
						modelApiSlab.DoubleDataArray[0] = modelNodePoints[0].X;
						modelApiSlab.DoubleDataArray[1] = modelNodePoints[0].Y;
						modelApiSlab.DoubleDataArray[2] = modelNodePoints[2].X;
						modelApiSlab.DoubleDataArray[3] = modelNodePoints[2].Y;
						modelApiSlab.DoubleDataArray[4] = modelNodePoints[1].X;
						modelApiSlab.DoubleDataArray[5] = modelNodePoints[1].Y;
						modelApiSlab.DoubleDataArray[6] = modelNodePoints[3].X;
						modelApiSlab.DoubleDataArray[7] = modelNodePoints[3].Y;
						//平面方程式の係数
						modelApiSlab.DoubleDataArray[8] = rAryCoefficient[3];
						modelApiSlab.DoubleDataArray[9] = rAryCoefficient[0];
						modelApiSlab.DoubleDataArray[10] = rAryCoefficient[1];


						// IsCwOrCcw returns 2 for a clockwise turn through the first three points.
						// Swapping the second and fourth vertices then reverses the outline while
						// keeping vertex 0 first.
						if (IsCwOrCcw(modelApiSlab.DoubleDataArray) != 1)
						{
							modelApiSlab.DoubleDataArray[2] = modelNodePoints[3].X;
							modelApiSlab.DoubleDataArray[3] = modelNodePoints[3].Y;
							modelApiSlab.DoubleDataArray[6] = modelNodePoints[2].X;
							modelApiSlab.DoubleDataArray[7] = modelNodePoints[2].Y;
						}

						addModel(modelApiSlab);

					}
				}
			}
			catch (Exception) {
				// Any exception in the conversion ends here, e.g. a missing node; the brace ID is
				// logged and bRet keeps whatever value it had.
				string strMessage = string.Format("||ﾌﾞﾚｰｽ ID:{0} は読み込みできませんでした。||", modelBrace.Id);
				SystemLog.Log(strMessage, Category.Exception, Priority.Medium);
			}

			return bRet;
		}


		/// <summary>
		/// Orders by Z, then by X for equal Z, using exact comparisons with no tolerance.
		/// </summary>
		private static int CompareXZ(StbNode modelNode1, StbNode modelNode2)
		{
			if (modelNode1.Z < modelNode2.Z)
			{
				return -1;
			}
			else if (modelNode1.Z > modelNode2.Z)
			{
				return 1;
			}
			else
			{
				if (modelNode1.X < modelNode2.X)
				{
					return -1;
				}
				else if (modelNode1.X > modelNode2.X)
				{
					return 1;
				}
				else
					return 0;
			}	
		}
		/// <summary>
		/// Orders by Z, then by Y for equal Z, using exact comparisons with no tolerance.
		/// </summary>
		private static int CompareYZ(StbNode modelNode1, StbNode modelNode2)
		{
			if (modelNode1.Z < modelNode2.Z)
			{
				return -1;
			}
			else if (modelNode1.Z > modelNode2.Z)
			{
				return 1;
			}
			else
			{
				if (modelNode1.Y < modelNode2.Y)
				{
					return -1;
				}
				else if (modelNode1.Y > modelNode2.Y)
				{
					return 1;
				}
				else
					return 0;
			}
		}

		//対象ﾌﾞﾚｰｽの中心から半径rの円内に他のﾌﾞﾚｰｽの中心が存在する(相手のﾌﾞﾚｰｽを返す)
		private StbBrace GetDiagonalBrace( StbBrace modelBraceStb, double dTolerance = 0.0 )
		{
			// Compares 3D midpoints. A brace from (0,0,0) to (6,4,0) and one from (6,0,0) to
			// (0,4,0) share midpoint (3,2,0) at distance 0, so the second is returned. Flagged
			// braces and the brace with the same Id are skipped, the first match in list order
			// wins, and the tolerance is used as an absolute value.
			var modelNodes = new StbNode[2];
			modelNodes[0] = getNodeModel( modelBraceStb.StartNodeId);
			modelNodes[1] = getNodeModel( modelBraceStb.EndNodeId);

			double[] rPtCenter0 = new double[3];
			rPtCenter0[0] = ( modelNodes[0].X + modelNodes[1].X ) / 2.0;
			rPtCenter0[1] = ( modelNodes[0].Y + modelNodes[1].Y ) / 2.0;
			rPtCenter0[2] = ( modelNodes[0].Z + modelNodes[1].Z ) / 2.0;

			var modelNodes1 = new StbNode[2];
			double[] rPtCenter1 = new double[3];
			double[] rVec = new double[3];


			foreach( StbBrace modelBrace in ModelMng.StBridgeMngModel.Root_StbModel.MemberMngModel.BraceMemberModelList) {
				if ( modelBrace.Flag != false )
				{ 
					continue;
				}

				if (modelBraceStb.Id != modelBrace.Id) {

					modelNodes1[0] = getNodeModel( modelBrace.StartNodeId );
					modelNodes1[1] = getNodeModel( modelBrace.EndNodeId );

					rPtCenter1[0] = ( modelNodes1[0].X + modelNodes1[1].X ) / 2.0;
					rPtCenter1[1] = ( modelNodes1[0].Y + modelNodes1[1].Y ) / 2.0;
					rPtCenter1[2] = ( modelNodes1[0].Z + modelNodes1[1].Z ) / 2.0;

					rVec[0] = rPtCenter0[0] - rPtCenter1[0];
					rVec[1] = rPtCenter0[1] - rPtCenter1[1];
					rVec[2] = rPtCenter0[2] - rPtCenter1[2];

					var doubleLength = Math.Sqrt( rVec[0] * rVec[0] + rVec[1] * rVec[1] + rVec[2] * rVec[2] );

					if( doubleLength <= Math.Abs( dTolerance ) ) {
						return modelBrace;
					}
				}
			}
			return null;
		}

		// 0 x + 0 y + 0 z + Ai = 0 の平面方程式A1からA3を算出する
		private int getPlaneCoefficient( List<StbNodeid> lstIdNode, double[] rAryCoefficient )
		{
			// 1, 4 番目のノードから baseVector を算出する

			var modelNodes = new StbNode[3];
			// The normal is the cross product of the first-to-last vector with the vector to
			// whichever node is least collinear with it. Each candidate's cross magnitude is
			// divided by both vector lengths, giving the sine of their angle, and the largest sine
			// wins. The first node gives 0/0, a NaN that never compares greater; dMagMax starts at
			// the most negative double, so the first finite value is taken.
			modelNodes[0] = getNodeModel(lstIdNode.First().NodeId);
			modelNodes[1] = getNodeModel(lstIdNode.Last().NodeId);

			var baseVectorS = new double[3];
			baseVectorS[0] = modelNodes[1].X - modelNodes[0].X;
			baseVectorS[1] = modelNodes[1].Y - modelNodes[0].Y;
			baseVectorS[2] = modelNodes[1].Z - modelNodes[0].Z;

			double dMagBaseVector = Math.Sqrt( Math.Pow(baseVectorS[0], 2 ) + Math.Pow(baseVectorS[1], 2) + Math.Pow(baseVectorS[2], 2) );

			double dMagMax = double.MinValue;
			double dMag = 0.0;

			// 各ノードと最初のノードからベクトルを算出し baseVector との外積の大きさを算出し、
			// 最大値を求める

			foreach( var idNode in lstIdNode ) {
				if (idNode != lstIdNode.First() || idNode != lstIdNode.Last())
				{
					var modelNode = getNodeModel(idNode.NodeId);
					var targetVectorS = new double[3];
					targetVectorS[0] = modelNode.X - modelNodes[0].X;
					targetVectorS[1] = modelNode.Y - modelNodes[0].Y;
					targetVectorS[2] = modelNode.Z - modelNodes[0].Z;

					var dDenominator = Math.Sqrt(Math.Pow(targetVectorS[0], 2) + Math.Pow(targetVectorS[1], 2) + Math.Pow(targetVectorS[2], 2)) * dMagBaseVector;

					var outerVector = new double[3];
					outerVector[0] = baseVectorS[1] * targetVectorS[2] - baseVectorS[2] * targetVectorS[1];
					outerVector[1] = baseVectorS[2] * targetVectorS[0] - baseVectorS[0] * targetVectorS[2];
					outerVector[2] = baseVectorS[0] * targetVectorS[1] - baseVectorS[1] * targetVectorS[0];

					dMag = Math.Sqrt( Math.Pow( outerVector[0], 2 ) + Math.Pow( outerVector[1], 2 ) + Math.Pow( outerVector[2], 2 ) )/ dDenominator;

					if (dMag > dMagMax)
					{
						dMagMax = dMag;
						rAryCoefficient[0] = outerVector[0];
						rAryCoefficient[1] = outerVector[1];
						rAryCoefficient[2] = outerVector[2];
					}
				}
			}

			//平面方程式に代入し定数項を求める
			rAryCoefficient[3] = -( rAryCoefficient[0] * modelNodes[0].X + rAryCoefficient[1] * modelNodes[0].Y + rAryCoefficient[2] * modelNodes[0].Z );

			//Z方向が０なら判定しない
			double dAneCoe = rAryCoefficient[2];
			// A zero Z coefficient means the plane is vertical, or no candidate was picked and the
			// caller's zero-filled array is untouched. Either way z cannot be written from x and
			// y, so -1 is returned.
			if ( dAneCoe == 0.0 )
			{
                return -1;
			}

			//係数をおおきさを調整
			for ( int i = 0;  i < 4; ++i ) {
				// Dividing by -c turns a·x + b·y + c·z + d = 0 into z = [0]·x + [1]·y + [3], with
				// [2] becoming -1. Example: nodes (0,0,0),(6,0,0),(6,4,1),(0,4,1) give base
				// (0,4,1) and best normal (0,6,-24) from the second node, with d = 0. After
				// scaling, [1] = 0.25, i.e. z = 0.25·y.
				rAryCoefficient[i] = - ( rAryCoefficient[i] / dAneCoe );            
			}

			return 1;
		}

		//１階床と接続ができているかの判定のための関数のひとつ
		private int IsCwOrCcw(double[] ptXY )
		{
			// Uses only the first three XY points, at indices 0 to 5. The Z component of
			// (p1−p0)×(p2−p0) is non-negative for a counter-clockwise or collinear turn, giving 1,
			// and negative for a clockwise turn, giving 2. Example: (0,0),(6,0),(6,4) gives 6·4 −
			// 0·6 = 24, so 1.
			var dVecSt2Pt1 = new double[2];
			var dVecSt2Pt2 = new double[2];

			dVecSt2Pt1[0] = ptXY[2] - ptXY[0];
			dVecSt2Pt1[1] = ptXY[3] - ptXY[1];

			dVecSt2Pt2[0] = ptXY[4] - ptXY[0];
			dVecSt2Pt2[1] = ptXY[5] - ptXY[1];

			if( !( ( ( dVecSt2Pt1[0]*dVecSt2Pt2[1] ) - ( dVecSt2Pt1[1]* dVecSt2Pt2[0] ) ) < 0.0 ) )
				return 1;

			return 2;
		}
	}
}
