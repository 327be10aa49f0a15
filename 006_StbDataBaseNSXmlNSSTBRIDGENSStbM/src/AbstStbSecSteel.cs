/*
 * Base class for steel section shapes that adds the "name" attribute; StbLstModelSecSteel collects
 * the shapes through this type.
 */
using System.Xml.Serialization;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    /// <summary>
    ///ST-Bridge鋼材断面情報部材　鋼材断面情報　部材断面情報　すべてに利用
    /// </summary>
    public class AbstStbSecSteel : AbstStbModel
    {
        #region Attributes
        /// <summary>
        /// Id：断面
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Name starts empty, so an element without "name" reads back as an empty string rather
        /// than null.
        /// </summary>
        public  AbstStbSecSteel()
        {
            Name = "";
        }

        #endregion
        #region Methods
        #endregion
    }
}
