 /*
  * Holds the in-memory model tables and geometry lists for the structural plan data.
  * AspMngDicModel files AspModelAbst objects in one sub-dictionary per concrete runtime type,
  * keyed by string. The layer, node and axis classes describe floors, the points on them and the
  * grid axes that pass through them. Nodes match by position within a distance of 0.1, so
  * AspLstNode.AddNode hands back an existing node instead of storing a near-duplicate, and callers
  * who keep its return value share one object per location. Node and point lists are created
  * lazily on first read, and every search returns null when nothing matches.
  */
 using System;
using System.Collections.Generic;

using StbDataBase.NSXml;
using StbDataBase.NSXml.NSST_BRIDGE.NSStbModel;
using AspDataBase.Model;

namespace AspSeq.Model
{
    /// <summary>
    /// データベースのモデルデータ管理クラス(基本クラス)
    /// </summary>
    public class AspMngDicModel : Dictionary<Type, AspDicModel>
    {


        #region ファンクション

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="typdeModel"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public AspModelAbst Find(Type typdeModel, string strKey)
        {
            // Stays null unless both the type's sub-dictionary and the key are found, so a miss at
            // either level returns null rather than throwing.
            AspModelAbst model = null;

            if (this.ContainsKey(typdeModel))
            {
                AspDicModel subdic = this[typdeModel];
                if (subdic != null)
                {
                    if (subdic.ContainsKey(strKey))
                    {
                        model = subdic[strKey];
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// モデルの追加
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="model"></param>
        public void Add(string strKey, AspModelAbst model)
        {
            AspDicModel subdic = null;

            //サブディクショナリ
            Type typeModel = model.GetType();
            // The sub-dictionary key is the model's runtime type, not a declared base type, so
            // Find must be called with that same concrete type to reach the model. The model must
            // not be null, since GetType is called on it.
            if (this.ContainsKey(typeModel) == false)
            {
                subdic = new AspDicModel();
                // Registers an empty sub-dictionary the first time a type is seen, so the lookup
                // below finds one for a newly seen type.
                base.Add(typeModel, subdic);
            }

            //モデルの追加
            subdic = this[typeModel];
            // A key already present in that type's sub-dictionary is left as it is: the first
            // model added under a key wins, and later ones are dropped without notice.
            if (subdic.ContainsKey(strKey) == false)
            {
                subdic.Add(strKey, model);
            }
        }
        #endregion
    }

    /// <summary>
    /// 構造計画のフロア情報クラス
    /// </summary>
    public class AspInfLayer
    {

        /// <summary>
        /// 階層の列挙体
        /// </summary>
        public enum EnumLayer
        {
            /// <summary>
            /// 一般階層
            /// </summary>
            GeneralLayer = 1,
            /// <summary>
            /// 補助階層
            /// </summary>
            SubLayer = 2
        }

        #region プロパティ
        /// <summary>
        /// 通し番号プロパティ
        /// </summary>
        public int No
        {
            get;
            set;
        }

        /// <summary>
        /// 階層種別プロパティ
        /// </summary>
        public EnumLayer Type
        {
            get;
            set;
        }
       

        /// <summary>
        /// 対応する階番号が存在する場合は格納されるプロパティ
        /// </summary>
        public int FloorNo
        {
            get;
            set;
        }


        /// <summary>
        /// 階高情報
        /// </summary>
        public double Level
        {
            get;
            set;
        }


        /// <summary>
        /// Backing field for NodeList; left null until the first read.
        /// </summary>
        AspLstNode m_lstNode;
        /// <summary>
        /// フロア内節点情報のリスト
        /// </summary>
        public AspLstNode NodeList
        {
            get
            {
                // Created on first access, so a layer never hands out a null list. The same
                // instance is returned afterwards, so nodes added through it stay with the layer.
                if ( m_lstNode == null)
                {
                    m_lstNode = new AspLstNode();
                }

                return m_lstNode;
            }
        }

              

        #endregion

    }

    /// <summary>
    /// フロア情報リスト
    /// </summary>
    public class AspLstLayer : List<AspInfLayer>
    {
        #region ファンクション
        /// <summary>
        /// フロア番号のレイヤー情報検索
        /// </summary>
        /// <param name="nNo"></param>
        /// <returns></returns>
        public AspInfLayer Find(int nNo)
        {
            // The lambda makes this call resolve to the inherited List<T>.Find(Predicate), not to
            // this method. It returns the first layer whose No equals nNo, or null if none does.
            return Find(inf => 
            {
                bool bFind = false;
                if (inf.No == nNo)
                {
                    bFind = true;
                }

                return bFind;
            });
        }

        /// <summary>
        /// フロア番号のレイヤー情報検索
        /// </summary>
        /// <param name="nNo"></param>
        /// <returns></returns>
        public AspInfLayer Find(AspInfLayer.EnumLayer enumLayer, int nNoFloor)
        {
            // Matches on both layer kind and FloorNo. It returns the first such layer in list
            // order, or null, so any later layer with the same pair is never reached.
            return Find(inf =>
            {
                bool bFind = false;
                if (inf.Type == enumLayer && inf.FloorNo == nNoFloor)
                {
                    bFind = true;
                }

                return bFind;
            });
        }

        #endregion
    }

    /// <summary>
    /// 構造計画の節点情報クラス
    /// </summary>
    public class AspInfNode
    {
        #region プロパティ
        /// <summary>
        /// X座標
        /// </summary>
        public double X
        {
            get;
            set;
        }


        /// <summary>
        /// Y座標
        /// </summary>
        public double Y
        {
            get;
            set;
        }


        /// <summary>
        /// 高さ
        /// </summary>
        public double Z
        {
            get;
            set;
        }

       
        /// <summary>
        /// stb節点モデル
        /// </summary>
        public StbNode NodeModel
        {
            get;
            set;
        }
       
        #endregion
        #region ファンクション
        public bool Equals(AspInfNode infNode)
        {
            bool bEqual = false;
           
            // The same reference counts as equal at once; otherwise infNode's coordinates go
            // through the tolerance test below.
            if (this == infNode)
            {
                bEqual = true;
            }
            else
            {
                bEqual = Equals(infNode.X, infNode.Y, infNode.Z);
            }

            return bEqual;
        }
        public bool Equals(double rX, double rY, double rZ)
        {
            bool bEqual = false;

            //表示寸法分解能に基づく精度を検索にて使用
            double dX = rX - this.X;
            double dY = rY - this.Y;
            double dZ = rZ - this.Z;

            // Points are equal when their straight-line distance is at most 0.1. For example, (0,
            // 0, 0) and (0.06, 0.08, 0) are 0.1 apart and match, while (0.1, 0.1, 0) is about
            // 0.141 away and does not. The test is not transitive, so which stored node matches
            // can depend on list order.
            if (Math.Sqrt(dX * dX + dY * dY + dZ * dZ) <= 0.1)
            {
                bEqual = true;
            }
           
            return bEqual;
        }
        #endregion
    }

    /// <summary>
    /// 構造計画データのフロア内総節点リスト
    /// </summary>
    public class AspLstNode : List<AspInfNode>
    {
        #region ファンクション

        /// <summary>
        /// 構造計画の3次元の座標情報による節点情報検索
        /// </summary>
        /// <param name="rX"></param>
        /// <param name="rY"></param>
        /// <param name="rZ"></param>
        /// <returns></returns>
        public AspInfNode Find(double rX, double rY, double rZ)
        {
            // Returns the first node in list order that lies within 0.1 of the given point, or
            // null.
            return Find(inf => 
            {
                return inf.Equals(rX, rY, rZ);
            });
        }

        /// <summary>
        /// 情報の追加
        /// </summary>
        /// <param name="infNode"></param>
        public AspInfNode AddNode(AspInfNode infNode)
        {
            // Receives the first stored node that is the same object as infNode or lies within 0.1
            // of it.
            AspInfNode infNode2 = null;

            //情報の検索 
            foreach (AspInfNode inf in this)
            {
                if (inf.Equals(infNode))
                {
                    infNode2 = inf;
                    break;
                }
            }

            //リストに追加
            if (infNode2 == null)
            {
                // infNode itself is stored only when no match exists. Either way the returned
                // object is the one held in the list, so callers should use it in place of their
                // argument.
                infNode2 = infNode;
                Add(infNode);
            }


            return infNode2;
        }
        #endregion


    }

    /// <summary>
    /// 構造計画の通芯情報クラス
    /// </summary>
    public class AspInfAxis
    {
        #region プロパティ
        /// <summary>
        /// 通し番号プロパティ
        /// </summary>
        public int No
        {
            get;
            set;
        }

        /// <summary>
        /// Backing field for PointList, created on first read.
        /// </summary>
        TalnoVo.KsLstPoint m_lstPoint;
        /// <summary>
        /// 一方向通芯を構成する始点終点情報のリスト
        /// </summary>
        public TalnoVo.KsLstPoint PointList
        {
            get 
            {
                if ( m_lstPoint == null)
                {
                    m_lstPoint = new TalnoVo.KsLstPoint();
                }

                return m_lstPoint;
            }
        }


        /// <summary>
        /// 所属するレイヤー情報
        /// </summary>
        public AspInfLayer Layer
        {
            get;
            set;
        }


        /// <summary>
        /// Backing field for NodeList; created on first read like the layer's node list.
        /// </summary>
        AspLstNode m_lstNode;
        /// <summary>
        /// 通り芯上の節点情報リスト
        /// </summary>
        public AspLstNode NodeList
        {
            get
            {
                if (m_lstNode == null)
                {
                    m_lstNode = new AspLstNode();
                }

                return m_lstNode;
            }
        }

        #endregion
    }

    /// <summary>
    /// 構造計画データのフロア内総通芯リスト
    /// </summary>
    public class AspLstAxis : List<AspInfAxis>
    {
        #region　ファンクション
        /// <summary>
        /// フロア内の通り芯No.による通芯情報検索
        /// </summary>
        /// <param name="nNo"></param>
        /// <returns></returns>
        public AspInfAxis Find(int nNo, int nNoLayer)
        {
            return Find(inf => 
            {
                bool bFind = false;
                // Both the axis No and the owning layer's No must match, so the same axis number
                // can be found on different layers. Every axis in the list needs Layer set,
                // because the predicate reads inf.Layer.No.
                if (inf.No == nNo && inf.Layer.No == nNoLayer)
                {
                    bFind = true;    
                }

                return bFind;
            });
        }
        #endregion
    }
}
