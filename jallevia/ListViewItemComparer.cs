using System;
using System.Collections;
using System.Windows.Forms;

namespace jallevia
{
    /// <summary>
    /// 列表排序：按指定列的文本比较两行，order为true时升序，false时降序。
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int col;        //排序列
        private bool order;     //true升序，false降序

        public ListViewItemComparer(int column, bool order)
        {
            this.col = column;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            // Sizes and percents are shown padded, so plain text order is also numeric order.
            int returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            return order ? returnVal : -returnVal;
        }
    }
}
