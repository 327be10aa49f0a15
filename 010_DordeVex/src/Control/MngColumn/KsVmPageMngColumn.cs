/*
 * View model for a page that splits a column configuration into a hidden list and a shown list,
 * moves columns between them and reorders the shown list. Assigning ColumnMng raises
 * PropertyChanged, and the handler registered in the constructor rebuilds both lists from the sign
 * of each column's Order. The four commands work on the two lists and the two selected columns,
 * and changing either selection refreshes whether each command can run. Update writes the edited
 * lists back into ColumnMng.ColumnList with fresh Order values. KsLstVmPageMngColumn is an
 * observable collection of these page view models with a stored current index.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using KsCore.Model;
using DordeVex.Framework;
using Microsoft.Practices.Prism.Commands;

namespace DordeVex.Control.MngColumn
{
    public class KsVmPageMngColumn : KsViewModel
    {
        #region フィールド

        /// <summary>
        /// The configuration being edited, the two lists built from it, and the item currently
        /// selected in each list.
        /// </summary>
        private KsInfMngColumn m_infMngColumn;
        private KsLstColumn m_lstColumnInvisible;
        private KsLstColumn m_lstColumnVisible;
        private KsInfColumn m_infColumnSelectedInvisible;
        private KsInfColumn m_infColumnSelectedVisible;

        /// <summary>
        /// Each command is created on the first read of its property and cached here.
        /// </summary>
        private ICommand m_cmdAdd;
        private ICommand m_cmdRemove;
        private ICommand m_cmdUp;
        private ICommand m_cmdDown;

        #endregion

        public KsVmPageMngColumn(KsViewModel vmParent)
            : base(vmParent)
        {
            PropertyChanged += onPropertyChanged;
        }

        public KsInfMngColumn ColumnMng
        {
            get { return m_infMngColumn; }
            set
            {
                m_infMngColumn = value;
                RaisePropertyChanged(() => ColumnMng);
            }
        }
        public KsLstColumn InvisibleColumnList
        {
            get { return m_lstColumnInvisible; }
            set
            {
                m_lstColumnInvisible = value;
                RaisePropertyChanged(() => InvisibleColumnList);
            }
        }
        public KsLstColumn VisibleColumnList
        {
            get { return m_lstColumnVisible; }
            set
            {
                m_lstColumnVisible = value;
                RaisePropertyChanged(() => VisibleColumnList);
            }
        }
        public KsInfColumn InvisibleSelectedColumn
        {
            get { return m_infColumnSelectedInvisible; }
            set
            {
                m_infColumnSelectedInvisible = value;
                RaisePropertyChanged(() => InvisibleSelectedColumn);

                // Each selection change makes the bound buttons ask the commands again whether
                // they can run.
                updateCanExecute();
            }
        }
        public KsInfColumn VisibleSelectedColumn
        {
            get { return m_infColumnSelectedVisible; }
            set
            {
                m_infColumnSelectedVisible = value;
                RaisePropertyChanged(() => VisibleSelectedColumn);

                updateCanExecute();
            }
        }

        /// <summary>
        /// Only a change of ColumnMng is handled. Both lists are rebuilt as new instances, so edits
        /// made in the lists stay apart from ColumnMng.ColumnList until Update runs. A null
        /// ColumnMng yields two empty lists.
        /// </summary>
        private void onPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ColumnMng":
                    KsLstColumn lstInvisibleColumn = new KsLstColumn();
                    KsLstColumn lstVisibleColumn = new KsLstColumn();
                    if (ColumnMng != null)
                    {
                        // A negative Order marks a hidden column. Zero or above marks a shown one,
                        // so every column lands in exactly one list.
                        foreach (KsInfColumn infColumn in ColumnMng.ColumnList)
                            if (infColumn.Order < 0)
                                lstInvisibleColumn.Add(infColumn);

                        foreach (KsInfColumn infColumn in ColumnMng.ColumnList)
                            if (infColumn.Order >= 0)
                                lstVisibleColumn.Add(infColumn);
                    }

                    // The two lists are sorted with opposite flags before they are published.
                    lstInvisibleColumn.Sort(false);
                    lstVisibleColumn.Sort(true);

                    InvisibleColumnList = lstInvisibleColumn;
                    VisibleColumnList = lstVisibleColumn;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the stored list from the two edited lists. Hidden columns are numbered -1, -2,
        /// … in list order and shown columns 0, 1, …; for example hidden [A,B] and shown [C,D] give
        /// A=-1, B=-2, C=0, D=1. ColumnMng must be set before this runs.
        /// </summary>
        public void  Update()
        {
            // The two lists are separate objects built by the ColumnMng handler, so clearing this
            // list does not empty them.
            m_infMngColumn.ColumnList.Clear();

            int nOrder;

            // 基準のカラム一覧
            nOrder = -1;
            foreach (KsInfColumn column in InvisibleColumnList)
            {
                column.Order = nOrder--;
                m_infMngColumn.ColumnList.Add(column);
            }

            // 下側のカラム一覧
            nOrder = 0;
            foreach (KsInfColumn column in VisibleColumnList)
            {
                column.Order = nOrder++;
                m_infMngColumn.ColumnList.Add(column);
            }

            // Column順にソート ※保存データ用
            m_infMngColumn.ColumnList.Sort(true);
        }

        /// <summary>
        /// Moves the selected hidden column into the shown list at the position of the selected
        /// shown column, pushing that column down. With no shown selection it appends instead; for
        /// example shown [C,D] with D selected and A added gives [C,A,D].
        /// </summary>
        public ICommand AddCmd
        {
            get
            {
                if (m_cmdAdd == null)
                    m_cmdAdd = new DelegateCommand(
                        () =>
                            {
                                int nIndex = VisibleColumnList.FindIndex(isVisibleSelectedColumn);
                                if (nIndex < 0)
                                    nIndex = VisibleColumnList.Count;

                                KsInfColumn infColumn = InvisibleSelectedColumn;

                                // If the selected item is no longer in the hidden list, nothing is
                                // inserted.
                                if (!InvisibleColumnList.Remove(infColumn))
                                    return;
                                if (nIndex >= VisibleColumnList.Count)
                                    VisibleColumnList.Add(infColumn);
                                else
                                    VisibleColumnList.Insert(nIndex, infColumn);

                                // Selecting the moved column also refreshes whether each command
                                // can run.
                                VisibleSelectedColumn = infColumn;
                            },
                        () =>
                            {
                                bool bCan = true;

                                if (InvisibleSelectedColumn == null)
                                    bCan = false;

                                return bCan;
                            });

                return m_cmdAdd;
            }
        }
        /// <summary>
        /// Mirror of AddCmd: the selected shown column is moved into the hidden list before the
        /// selected hidden column, or at its end when none is selected.
        /// </summary>
        public ICommand RemoveCmd
        {
            get
            {
                if (m_cmdRemove == null)
                    m_cmdRemove = new DelegateCommand(
                        () =>
                            {
                                int nIndex = InvisibleColumnList.FindIndex(isInvisibleSelectedColumn);
                                if (nIndex < 0)
                                    nIndex = InvisibleColumnList.Count;

                                KsInfColumn infColumn = VisibleSelectedColumn;

                                if (!VisibleColumnList.Remove(infColumn))
                                    return;
                                if (nIndex >= InvisibleColumnList.Count)
                                    InvisibleColumnList.Add(infColumn);
                                else
                                    InvisibleColumnList.Insert(nIndex, infColumn);

                                InvisibleSelectedColumn = infColumn;
                            },
                        () =>
                            {
                                bool bCan = true;

                                if (VisibleSelectedColumn == null)
                                    bCan = false;

                                return bCan;
                            });

                return m_cmdRemove;
            }
        }
        /// <summary>
        /// Moves the selected shown column one place up; for example [C,D,E] with E at index 2
        /// becomes [C,E,D].
        /// </summary>
        public ICommand UpCmd
        {
            get
            {
                if (m_cmdUp == null)
                    m_cmdUp = new DelegateCommand(
                        () =>
                            {
                                int nIndex = VisibleColumnList.FindIndex(isVisibleSelectedColumn);
                                // An index of -1 (not found) or 0 (already first) leaves the list
                                // unchanged.
                                if (nIndex <= 0)
                                    return;

                                KsInfColumn infColumn = VisibleSelectedColumn;
                                VisibleColumnList.Remove(infColumn);
                                VisibleColumnList.Insert(nIndex - 1, infColumn);
                                // Setting the selection again refreshes whether the commands can
                                // run at the new position, such as disabling Up once the column
                                // reaches the top.
                                VisibleSelectedColumn = infColumn;
                            },
                        () =>
                            {
                                bool bCan = true;
                                if (VisibleSelectedColumn == null)
                                    bCan = false;
                                else
                                {
                                    int nIndex = VisibleColumnList.FindIndex(isVisibleSelectedColumn);
                                    if (nIndex <= 0)
                                        bCan = false;
                                }

                                return bCan;
                            });

                return m_cmdUp;
            }
        }
        /// <summary>
        /// Moves the selected shown column one place down by removing it and reinserting it at
        /// index+1; for example [C,D,E] with C selected becomes [D,C,E].
        /// </summary>
        public ICommand DownCmd
        {
            get
            {
                if (m_cmdDown == null)
                    m_cmdDown = new DelegateCommand(
                        () =>
                            {
                                int nIndex = VisibleColumnList.FindIndex(isVisibleSelectedColumn);
                                if (nIndex < 0 || nIndex >= VisibleColumnList.Count)
                                    return;

                                KsInfColumn infColumn = VisibleSelectedColumn;
                                VisibleColumnList.Remove(infColumn);
                                VisibleColumnList.Insert(nIndex + 1, infColumn);
                                VisibleSelectedColumn = infColumn;
                            },
                        () =>
                            {
                                bool bCan = true;

                                if (VisibleSelectedColumn == null)
                                    bCan = false;
                                else
                                {
                                    int nIndex = VisibleColumnList.FindIndex(isVisibleSelectedColumn);
                                    // The last item, at index Count-1, cannot move further down.
                                    if (nIndex >= VisibleColumnList.Count - 1)
                                        bCan = false;
                                }

                                return bCan;
                            });

                return m_cmdDown;
            }
        }

        private void updateCanExecute()
        {
            (m_cmdAdd as DelegateCommand).RaiseCanExecuteChanged();
            (m_cmdRemove as DelegateCommand).RaiseCanExecuteChanged();
            (m_cmdUp as DelegateCommand).RaiseCanExecuteChanged();
            (m_cmdDown as DelegateCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Matching is by Name, not by reference, so any column object with the same name counts as
        /// selected. With no selection, nothing matches.
        /// </summary>
        private bool isVisibleSelectedColumn(KsInfColumn infColumn)
        {
            bool bIs = false;
            if (VisibleSelectedColumn != null)
                if (VisibleSelectedColumn.Name == infColumn.Name)
                    bIs = true;

            return bIs;
        }
        private bool isInvisibleSelectedColumn(KsInfColumn infColumn)
        {
            bool bIs = false;
            if (InvisibleSelectedColumn != null)
                if (InvisibleSelectedColumn.Name == infColumn.Name)
                    bIs = true;

            return bIs;
        }
    }

    /// <summary>
    /// Observable collection of column-management page view models, with a current index kept
    /// beside it.
    /// </summary>
    public class KsLstVmPageMngColumn : ObservableCollection<KsVmPageMngColumn>
    {
        #region フィールド

        private int m_nIndexCurrent;

        #endregion

        public KsVmPageMngColumn FirstColumnMngPageVm
        {
            // Reads element 0, so the collection must not be empty.
            get { return this[0]; }
        }

        public int CurrentIndex
        {
            get { return m_nIndexCurrent; }
            // A plain stored value: it is not checked against Count and raises no change
            // notification.
            set { m_nIndexCurrent = value; }
        }
    }
}
