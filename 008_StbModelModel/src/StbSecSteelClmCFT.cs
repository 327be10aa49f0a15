/*
 * CFT column steel entry that inherits shape, strengths and position unchanged.
 */
using System.Xml.Serialization;

namespace StbModel.Model
{
    public class StbSecSteelClmCFT : StbSecSteelClm
    {
    }
}
