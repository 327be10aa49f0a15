/*
 * Keeps column bar entries of any subclass in one list and reads the first entry back as either
 * the rectangular or the circular type.
 */
using System.Collections.Generic;
using System.Linq;

namespace StbDataBase.NSXml.NSST_BRIDGE.NSStbModel
{
    #region 鉄筋ちゃん
    public abstract class AbstStbInfBarColumn
    {
    }
    /// <summary>
    /// すべての種別の強度でインスタンス化できるリスト
    /// </summary>
    public class StbLstBarColumn : List<AbstStbInfBarColumn>
    {
        //主（柱）筋
        public StbSecRect_Column_Same RectSame
        {
            get
            {
                // First throws on an empty list. If the first entry is some other type, as yields
                // null.
                return this.First() as StbSecRect_Column_Same;
            }
        }
        public StbSecCircle_Column_Same CircleSame
        {
            get
            {
                return this.First() as StbSecCircle_Column_Same;
            }
        }
    }
    #endregion
}
