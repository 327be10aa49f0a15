/*
 * Collects section records and looks them up either by model plus both outside flags or by a
 * girder member; each lookup returns the first match in list order, or null when none matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AspDataBase.Model;

namespace AspSeq.Model
{
    public class AspLstSection : List<AspInfSection>
    {
        public AspInfSection Find(AspModelAbst modelSection, bool bOutsideStart, bool bOutsideEnd)
        {
            return Find(
                delegate(AspInfSection inf)
                {
                    bool btr = false;
                    // All three must agree, so the same model with different flags counts as a
                    // separate entry.
                    if (modelSection == inf.SectionAspModel && bOutsideStart == inf.OutsideArray[0] && bOutsideEnd == inf.OutsideArray[1])
                    {
                        btr = true;
                    }
                    return btr;
                }
            );
        }


        public AspInfSection Find(Db026_AspModelMemberGirder modelMemberGirder)
        {
            return Find(
                delegate(AspInfSection inf)
                {
                    return inf.MemberModelList.Contains(modelMemberGirder);
                }
            );
        }
    }
}
