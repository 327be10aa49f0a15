/*
 * Keeps a List of KsPoint values in which no point occurs twice, and can reorder it by how each
 * point measures against a chosen base point. Both AddPoint overloads pass every point through
 * Contains before appending. Sort stores the base point in a field, and comparePoint then reads
 * that field for each comparison made during the list sort.
 */
namespace TalnoVo
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Item")]
    public class KsLstPoint : List<KsPoint>
    {
        /// <summary>
        /// Base point used by comparePoint; it is set only by Sort(KsPoint), so it must be assigned
        /// there before any comparison runs.
        /// </summary>
        private KsPoint m_rptBase;

        /// <summary>
        /// Points are added one at a time in source order, so duplicates inside rlstPoint are
        /// dropped as well as those already in this list.
        /// </summary>
        public void AddPoint(KsLstPoint rlstPoint)
        {
            using (List<KsPoint>.Enumerator enumerator = rlstPoint.GetEnumerator())
            {
                if (enumerator.MoveNext())
                {
                    do
                    {
                        KsPoint rpt = enumerator.Current;
                        this.AddPoint(rpt);
                    }
                    while (enumerator.MoveNext());
                }
            }
        }

        public void AddPoint(KsPoint rpt)
        {
            if (!this.Contains(rpt))
            {
                this.Add(rpt);
            }
        }

        /// <summary>
        /// Orders ascending by rptBase.GetLength of each point; a null rptBase makes every
        /// comparison fail, and List.Sort is unstable, so equal lengths may swap.
        /// </summary>
        public void Sort(KsPoint rptBase)
        {
            this.m_rptBase = rptBase;
            base.Sort(new Comparison<KsPoint>(this.comparePoint));
        }

        /// <summary>
        /// Scans linearly; a null entry matches only a null rptTest, otherwise KsPoint.Equals
        /// decides the match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(KsPoint rptTest)
        {
            bool bFound = false;
            using (List<KsPoint>.Enumerator enumerator = this.GetEnumerator())
            {
                while (true)
                {
                    if (!enumerator.MoveNext())
                    {
                        break;
                    }
                    KsPoint current = enumerator.Current;
                    if (current == null)
                    {
                        if (rptTest == null)
                        {
                            bFound = true;
                            break;
                        }
                        continue;
                    }
                    else
                    {
                        // Calling Equals on the stored element, not on rptTest, lets a null
                        // rptTest be tested without a null dereference.
                        if (!current.Equals(rptTest))
                        {
                            continue;
                        }
                        bFound = true;
                        break;
                    }
                }
            }
            return bFound;
        }

        /// <summary>
        /// Example: lengths 2.0 and 5.0 give -1, 5.0 and 2.0 give 1; equal lengths, or a NaN on
        /// either side, fall through both tests and give 0.
        /// </summary>
        private int comparePoint(KsPoint rptX, KsPoint rptY)
        {
            int nRet = 0;
            double rLengthX = this.m_rptBase.GetLength(rptX);
            double rLengthY = this.m_rptBase.GetLength(rptY);
            if (rLengthX > rLengthY)
            {
                nRet = 1;
            }
            if (rLengthX < rLengthY)
            {
                nRet = -1;
            }
            return nRet;
        }
    }
}
