namespace AspDataBase.Model
{
    /// <summary>
    /// アイテムの配列
    /// </summary>
    public  class AspLstItem : System.Collections.Generic.List<AspInfItem>
    {

    }
}
