using System.Collections.Generic;

namespace StbSeq.Model
{
    /// <summary>
    /// 梁端部形状クラスリスト
    /// </summary>
    public class StbLstTerminal: List<StbInfTerminal>
    {
    }
}
