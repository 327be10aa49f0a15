using System.Collections.Generic;

namespace AspDataBase.Model
{
    /// <summary>
    /// ASPモデル格納型Dictionaryクラス
    /// </summary>
    /// <remarks>キーはデータベースレコードのIndex項目</remarks>
	public class AspDicModel : Dictionary<string, AspModelAbst>
    {
    }
}
