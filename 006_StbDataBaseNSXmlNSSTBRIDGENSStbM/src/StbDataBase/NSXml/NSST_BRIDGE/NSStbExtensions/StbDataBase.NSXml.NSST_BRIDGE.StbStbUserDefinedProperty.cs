/*
 * Models a user-defined extension block with an identifier, a description and two lists. Object
 * entries attach key, type and value properties to an object name and ID. Element entries define
 * keys with a type and a default value for an object and element name. Each constructor creates
 * its lists, so a fresh instance writes empty wrapper elements rather than none. The list
 * properties carry XmlArrayItem without XmlArray, so each wrapper element is named after its
 * property, such as StbExtObjects.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbExtensions
{
    /// <summary>
    /// ユーザー定義情報
    /// </summary>
    public class StbExtension
    {
        /// <summary>
        /// Both lists exist from construction, but the setters are public, so a caller can still
        /// replace either with null.
        /// </summary>
        public StbExtension()
        {

            StbExtObjects = new List<StbExtObject>();
            StbExtElements = new List<StbExtElement>();
        }
        /// <summary>
        /// 識別子
        /// </summary>
        [XmlAttribute("identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// 説明文
        /// </summary>
        [XmlAttribute("description")]
        public string Description { get; set; }

        /// <summary>
        /// ユーザー定義情報（配置情報）
        /// </summary>
        [XmlArrayItem("StbExtObject")]
        public List<StbExtObject> StbExtObjects { get; set; }

        /// <summary>
        /// ユーザー定義情報（属性情報定義）
        /// </summary>
        [XmlArrayItem("StbExtElement")]
        public List<StbExtElement> StbExtElements { get; set; }
        /// <summary>
        /// ユーザー定義情報（配置情報）
        /// </summary>
        public class StbExtObject
        {
            /// <summary>
            /// Starts with an empty property list, so StbExtProperties is not null unless a caller
            /// sets it so.
            /// </summary>
            public StbExtObject()
            {
                StbExtProperties = new List<StbExtProperty>();
            }
            /// <summary>
            /// オブジェクト名
            /// </summary>
            [XmlAttribute("objectName")]
            public string ObjectName { get; set; }

            /// <summary>
            /// オブジェクトID
            /// </summary>
            [XmlAttribute("objectID")]
            public int ObjectID { get; set; }

            /// <summary>
            /// 属性情報リスト
            /// </summary>
            [XmlArrayItem("StbExtProperty")]
            public List<StbExtProperty> StbExtProperties { get; set; }


            /// <summary>
            /// One key, type and value, all kept as strings; this class does no conversion based on
            /// the type.
            /// </summary>
            public class StbExtProperty
            {
                /// <summary>
                /// キー
                /// </summary>
                [XmlAttribute("key")]
                public string Key { get; set; }

                /// <summary>
                /// タイプ区分
                /// </summary>
                [XmlAttribute("type")]
                public string Type { get; set; }

                /// <summary>
                /// 値
                /// </summary>
                [XmlAttribute("value")]
                public string Value { get; set; }

            }
        }

        /// <summary>
        /// ユーザー定義情報（属性情報定義）
        /// </summary>
        public class StbExtElement
        {
            /// <summary>
            /// Same pattern as StbExtObject: the definition list exists from construction.
            /// </summary>
            public StbExtElement()
            {
                // These classes do not link a definition to a StbExtProperty by key or object
                // name.
                StbExtPropertyDefs = new List<StbExtPropertyDef>();
            }
            /// <summary>
            /// オブジェクト名
            /// </summary>
            [XmlAttribute("objectName")]
            public string ObjectName { get; set; }

            /// <summary>
            /// 要素名
            /// </summary>
            [XmlAttribute("elementName")]
            public string ElementName { get; set; }

            /// <summary>
            /// 属性情報定義リスト
            /// </summary>
            [XmlArrayItem("StbExtPropertyDef")]
            public List<StbExtPropertyDef> StbExtPropertyDefs { get; set; }

            /// <summary>
            /// 属性情報定義
            /// </summary>
            public class StbExtPropertyDef
            {
                /// <summary>
                /// キー
                /// </summary>
                [XmlAttribute("key")]
                public string Key { get; set; }

                /// <summary>
                /// タイプ区分
                /// </summary>
                [XmlAttribute("type")]
                public string Type { get; set; }

                /// <summary>
                /// デフォルト値
                /// </summary>
                [XmlAttribute("default")]
                public string Default { get; set; }

            }
        }
    }
}
