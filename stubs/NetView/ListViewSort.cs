// Stand-in of the host's TORTAVIA.ZalneDex.UI.ListViewSort: sorts a list view on a column click.
using System;
using System.Collections;
using System.Windows.Forms;

namespace TORTAVIA.ZalneDex.UI.ListViewSort
{
    public class ListViewSortManager
    {
        private readonly ListView m_List;
        private readonly Type[] m_Sorts;
        private int m_Column = -1;
        private bool m_Ascending;

        /// <summary>
        /// sorts: one comparer type a column, made with (int column, bool ascending).
        /// </summary>
        public ListViewSortManager(ListView list, Type[] sorts)
        {
            m_List = list;
            m_Sorts = sorts;
            m_List.ColumnClick += List_ColumnClick;
        }

        private void List_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            m_Ascending = e.Column != m_Column || !m_Ascending;
            m_Column = e.Column;
            m_List.ListViewItemSorter = (IComparer)Activator.CreateInstance(m_Sorts[e.Column], e.Column, m_Ascending);
        }
    }

    public class ListViewTextSort : IComparer
    {
        private readonly int m_Column;
        private readonly bool m_Ascending;

        public ListViewTextSort(int column, bool ascending)
        {
            m_Column = column;
            m_Ascending = ascending;
        }

        public int Compare(object x, object y)
        {
            int result = string.Compare(GetText(x), GetText(y), StringComparison.CurrentCulture);
            return m_Ascending ? result : -result;
        }

        private string GetText(object item)
        {
            ListViewItem.ListViewSubItemCollection subItems = ((ListViewItem)item).SubItems;
            return m_Column < subItems.Count ? subItems[m_Column].Text : string.Empty;
        }
    }
}
