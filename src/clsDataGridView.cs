/*
 * Helpers that reset a DataGridView to an empty full-row-select list and append four-value rows in
 * chosen colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CountDownPC
{
    /// <summary>
    /// DataGridView 共通処理
    /// </summary>
    public static class clsDataGridView
    {
        /// <summary>
        /// 行を空にし、新規行なし・行全体選択にする
        /// </summary>
        public static void Init_DataGridView(DataGridView aGrid)
        {
            aGrid.Rows.Clear();
            // Turning this off also removes the blank new-row line, so the grid shows only rows
            // added in code.
            aGrid.AllowUserToAddRows = false;
            aGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// １行追加（文字色・背景色指定）
        /// </summary>
        public static void Add_DataGridView1(DataGridView aGrid, Color aForeColor, Color aBackColor, string aCol0, string aCol1, string aCol2, string aCol3)
        {
            // Rows.Add returns the new row's index, so the colors go only into that row's
            // DefaultCellStyle.
            int aRow = aGrid.Rows.Add(aCol0, aCol1, aCol2, aCol3);
            aGrid.Rows[aRow].DefaultCellStyle.ForeColor = aForeColor;
            aGrid.Rows[aRow].DefaultCellStyle.BackColor = aBackColor;
        }
    }
}
