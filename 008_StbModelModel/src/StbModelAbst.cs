/*
 * Empty common base that lets nodes, axes and members share one list type.
 */
namespace StbModel.Model
{
    public class StbModelAbst
    {
    }
}
