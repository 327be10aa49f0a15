namespace AspDataBase.Model
{
    /// <summary>
    /// レコード情報のリスト
    /// </summary>
    public class AspLstRecord : System.Collections.Generic.List<AspInfRecord>
    {

    }
}
