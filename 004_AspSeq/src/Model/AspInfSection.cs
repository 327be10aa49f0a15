/*
 * Describes one section: its model, a pair of outside flags and a list of member models, plus type
 * and id values for the section and a strip section.
 */
using System;
using AspDataBase.Model;

namespace AspSeq.Model
{
    public class AspInfSection
    {
        public AspModelAbst SectionAspModel { get; set; }

        private bool[] m_bAryOutside;
        /// <summary>
        /// Created with two false entries on first read; AspLstSection.Find treats index 0 as
        /// outside-start and index 1 as outside-end.
        /// </summary>
        public bool[] OutsideArray
        {
            get
            {
                if(m_bAryOutside == null)
                {
                    m_bAryOutside = new bool[2];
                }
                return m_bAryOutside;
            }
        }


        private AspLstModel m_lstModelMember;
        public AspLstModel MemberModelList
        {
            get
            {
                if(m_lstModelMember == null)
                {
                    m_lstModelMember = new AspLstModel();
                }
                return m_lstModelMember;
            }
        }

        public Type SectionModelType { get; set; }
        public Type StripFndSectionModelType { get; set; }
        public int Id { get; set; }
        public int StripFndSectionID { get; set; }

    }
}
