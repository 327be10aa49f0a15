namespace StbModel.Model
{
    /// <summary>
    /// Adds no members. It exists as a separate type so that the XML item name can tell the
    /// start-center-end layout apart.
    /// </summary>
    public class StbInfBarBeamStartCenterEnd : StbInfBarBeamStartEnd
    {
    }
}
