/*
 * Searches the WPF visual tree from a stored root for the nearest element of a requested type.
 * Upward searches follow VisualTreeHelper.GetParent one level at a time. Downward searches walk
 * children depth-first in index order and stop at the first match. The parameterless overloads
 * first test the root itself, then call the recursive overloads, which test only relatives of the
 * object given. RootObject can be reassigned, so one instance can serve several searches.
 */
using System.Windows;
using System.Windows.Media;

namespace DordeVex.Framework
{
    /// <summary>DependencyObject から子・親のDependencyObject を検索するクラス。</summary>
    public class KsTree
    {
        #region [Private]
        private DependencyObject m_objRoot;     // ツリーのルートになるオブジェクト
        #endregion

        /// <summary>コンストラクタ。</summary>
        /// <param name="objRoot">検索を行うツリーの最上部になるオブジェクト。</param>
        public KsTree(DependencyObject objRoot)
        {
            RootObject = objRoot;
        }

        /// <summary>検索を行うツリーの最上部になるオブジェクト。</summary>
        public DependencyObject RootObject
        {
            get { return m_objRoot; }
            set { m_objRoot = value; }
        }

        /// <summary>RootObject から親ツリーの DependencyObject を検索。</summary>
        /// <typeparam name="classFind">検索するDependencyObjectの型。</typeparam>
        /// <returns>検索に成功した場合は指定型のオブジェクト。失敗時は null。</returns>
        public classFind FindParentVisualObject<classFind>()
            where classFind : DependencyObject
        {
            // If the root already has the requested type, it is returned without searching; a null
            // root gives null, because the as-cast of null is null.
            classFind objResult = this.RootObject as classFind;
            if (this.RootObject != null && objResult == null)
            {
                objResult = this.FindParentVisualObject<classFind>(this.RootObject);
            }
            return objResult;
        }

        /// <summary>指定 DependencyObject から親ツリーの DependencyObject を検索。</summary>
        /// <typeparam name="classFind">検索するDependencyObjectの型。</typeparam>
        /// <param name="obj">当該DependencyObject</param>
        /// <returns>検索に成功した場合は指定型のオブジェクト。失敗時は null。</returns>
        public classFind FindParentVisualObject<classFind>(DependencyObject obj)
            where classFind : DependencyObject
        {
            classFind childFind;
            childFind = default(classFind);

            // Recursion ends when GetParent returns null at the top of the tree. Example: from a
            // TextBlock inside a Border inside a Grid, searching for Grid tests the Border, then
            // the Grid, and returns the Grid.
            DependencyObject parentDependObj = VisualTreeHelper.GetParent(obj);
            if (parentDependObj != null)
            {
                childFind = parentDependObj as classFind;
                if (childFind == null)
                {
                    childFind = this.FindParentVisualObject<classFind>(parentDependObj);
                }
            }
            return childFind;
        }

        /// <summary>RootObject から子ツリーの DependencyObject を検索。</summary>
        /// <typeparam name="classFind">検索する DependencyObject の型。</typeparam>
        /// <returns>検索に成功した場合は指定型のオブジェクト。失敗時は null。</returns>
        public classFind FindVisualObject<classFind>()
            where classFind : DependencyObject
        {
            // Same root check as the upward search; with a null root this returns null without
            // calling VisualTreeHelper.
            classFind objResult = this.RootObject as classFind;
            if (this.RootObject != null && objResult == null)
            {
                objResult = this.FindVisualObject<classFind>(this.RootObject);
            }
            return objResult;	// 失敗時はnull

            // 見つかるまで子ツリーを階層降下します。
        }

        /// <summary>指定 DependencyObject から子ツリーの DependencyObject を検索。</summary>
        /// <typeparam name="classFind">検索する DependencyObject の型。</typeparam>
        /// <param name="obj">当該DependencyObject</param>
        /// <returns>検索に成功した場合は指定型のオブジェクト。失敗時は null。</returns>
        public classFind FindVisualObject<classFind>(DependencyObject obj)
            where classFind : DependencyObject
        {
            classFind childFind;
            childFind = default(classFind);

            int nNum = VisualTreeHelper.GetChildrenCount(obj);
            // Each child's whole subtree is searched before its next sibling, so a deep match
            // under child 0 wins over a direct match at child 1. An element with no visual
            // children returns default, which is null for these reference types.
            for (int i = 0; i < nNum; i++)
            {
                DependencyObject childObj = VisualTreeHelper.GetChild(obj, i);
                if (childObj != null)
                {
                    childFind = childObj as classFind;
                    if (childFind == null)
                    {
                        childFind = this.FindVisualObject<classFind>(childObj);
                    }
                    if (childFind != null)
                    {
                        // Leaving the loop keeps the first match; without the break, a later
                        // sibling's failed search would overwrite childFind with null.
                        break;
                    }
                }
            }
            return childFind;	// 失敗時はnull

            // 見つかるまで子ツリーを階層降下します。
        }
    }
}
