/*
 * Maps one story to XML: an id, a name, a height, one of five story kinds, a concrete strength as
 * text, and a list of node ids. The constructor gives every property a value, so a story read
 * without some attributes keeps those starting values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    // <StbStory>
    public class StbStory : AbstStbModel
    {
        #region 列挙
        // 階種別
        public enum EnumKindStory
        {
            GENERAL,      // 通常階

            BASEMENT,     // 地下

            ROOF,         // 屋上

            PENTHOUSE,    // 塔屋

            ISOLATION     // 免震
        }

        #endregion

        #region プロパティ
        #region 属性
        // 通番 
        [XmlAttribute("id")]
        public Int32 Id
        {
            get; set;
        }

        // 名称
        [XmlAttribute("name")]
        public String Name
        {
            get; set;
        }

        // 高さ
        [XmlAttribute("height")]
        public double Height
        {
            get; set;
        }

        // 階種別
        [XmlAttribute("kind")]
        public EnumKindStory StoryKind
        {
            get; set;
        }

        // コンクリート強度
        [XmlAttribute("concrete_strength")]
        public String ConcreteStrength
        {
            get; set;
        }
        #endregion

        // 要素
        #region コレクション

        #endregion

        #region 部材種別・工事種別情報

        [XmlArray("StbNodeid_List")]
        [XmlArrayItem("StbNodeid", typeof(StbNodeid))]
        public List<StbNodeid> NodeIdList
        {
            get; set;
        }
        #endregion
        #endregion

        #region 初期化
        public StbStory()
        {
            //nullの表記だけど，要素が定義として必要なのでOK(書き忘れではない)
            Id = 0;
            // XmlSerializer does not write null string attributes, so name and concrete_strength
            // appear in output only once they are set.
            Name = null;
            Height = 0;
            StoryKind = EnumKindStory.GENERAL;
            ConcreteStrength = null;
            // An empty list, not null, lets code add node ids without a check and survives a
            // missing StbNodeid_List element.
            NodeIdList = new List<StbNodeid>();
        }
        #endregion

    }
}
