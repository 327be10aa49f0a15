namespace AspDataBase.Model
{
    /// <summary>
    /// 行情報の配列
    /// </summary>
    public  class AspLstRow : System.Collections.Generic.List<AspInfRow>
    {

    }
}
