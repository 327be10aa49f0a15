using System.Collections.Generic;

namespace AspDataBase.Model
{
    /// <summary>
    /// ASPモデルリストクラス
    /// </summary>
	public class AspLstModel : List<AspModelAbst>
    {
    }
}
