/*
 * Extends DataGrid with a "ColumnName" string that can be attached to each DataGridColumn, plus a
 * lookup that finds a grid column by that name. GetColumnName and SetColumnName read and write the
 * attached value, and GetColumn scans this grid's Columns for a match.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DordeVex.Control
{
    public class KsDataGrid : DataGrid
    {
        #region 定義

        /// <summary>
        /// カラム名プロパティ
        /// </summary>
        private static readonly DependencyProperty ColumnNameProperty = DependencyProperty.RegisterAttached(
            "ColumnName",
            typeof(string),
            typeof(KsDataGrid),
            new PropertyMetadata(propertyChangedCallback: null));

        #endregion

        #region 機能(公開)

        #region カラム

        /// <summary>
        /// カラム名プロパティを取得
        /// </summary>
        /// <param name="column">対象カラム</param>
        /// <returns>カラム名</returns>
        public static string GetColumnName(DataGridColumn column)
        {
            return (string)column.GetValue(ColumnNameProperty);
        }

        /// <summary>
        /// カラムプロパティを設定
        /// </summary>
        /// <param name="column">対象カラム</param>
        /// <param name="value">設定カラム</param>
        public static void SetColumnName(DataGridColumn column, string value)
        {
            column.SetValue(ColumnNameProperty, value);
        }

        /// <summary>
        /// 指定カラム名のカラム取得
        /// </summary>
        /// <param name="strColumn">カラム名</param>
        /// <returns>カラム</returns>
        public DataGridColumn GetColumn(string strColumn)
        {
            DataGridColumn column = null;

            // The comparison is string equality, so it is case-sensitive. A column that was never
            // given a name holds null and can only match a null strColumn.
            var query = from clm in Columns
                        where KsDataGrid.GetColumnName(clm) == strColumn
                        select clm;
            // A column is returned only when exactly one column carries the name. No match and
            // duplicate names both leave the result null, so duplicates are never resolved to the
            // first one.
            if (query.Count() == 1)
                column = query.First();

            return column;
        }

        #endregion

        #endregion
    }
}
