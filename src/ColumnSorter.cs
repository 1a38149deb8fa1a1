using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

// The ListViewItemSorter of the list panes: sorts by one column, its text read as the column's kind.
// Grouped lists (FileListForm2, ResultsForm) keep each group head followed by its members.
public sealed class ColumnSorter : IComparer
{
    public enum ColumnKind { Text, Number, Size, Date, Similarity, State }

    public int SortColumn;
    public SortOrder Order;
    public ColumnKind[] ColumnKinds;
    private bool grouped;
    private ColumnKind defaultKind;

    public ColumnSorter() : this(false, 0, SortOrder.Ascending, ColumnKind.Text)
    {
    }

    public ColumnSorter(bool grouped, int column, SortOrder order, ColumnKind kind)
    {
        this.grouped = grouped;
        this.SortColumn = column;
        this.Order = order;
        this.defaultKind = kind;
        this.ColumnKinds = new ColumnKind[0];
    }

    public void SetColumnKinds(ColumnKind[] kinds)
    {
        this.ColumnKinds = kinds;
    }

    // The same column again reverses the order; another column sorts ascending.
    public void ToggleColumn(int column)
    {
        if (column == SortColumn)
        {
            Order = (Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
        }
        else
        {
            SortColumn = column;
            Order = SortOrder.Ascending;
        }
    }

    public void SetColumn(int column)
    {
        SortColumn = column;
    }

    public void SetOrder(SortOrder order)
    {
        Order = order;
    }

    public int Compare(object x, object y)
    {
        ListViewItem a = (ListViewItem)x;
        ListViewItem b = (ListViewItem)y;
        if (grouped && a.Tag is ListEntry && b.Tag is ListEntry)
        {
            ListViewItem headA = ((ListEntry)a.Tag).Item ?? a;
            ListViewItem headB = ((ListEntry)b.Tag).Item ?? b;
            if (headA != headB)
            {
                int result = CompareItems(headA, headB);
                return (result != 0) ? result : string.CompareOrdinal(((ListEntry)headA.Tag).Source.FullPath, ((ListEntry)headB.Tag).Source.FullPath);
            }
            if (a == headA) return (b == headB) ? 0 : -1;
            if (b == headB) return 1;
        }
        return CompareItems(a, b);
    }

    private int CompareItems(ListViewItem a, ListViewItem b)
    {
        string textA = (SortColumn < a.SubItems.Count) ? a.SubItems[SortColumn].Text : string.Empty;
        string textB = (SortColumn < b.SubItems.Count) ? b.SubItems[SortColumn].Text : string.Empty;
        int result;
        switch ((SortColumn < ColumnKinds.Length) ? ColumnKinds[SortColumn] : defaultKind)
        {
            case ColumnKind.Number:
            case ColumnKind.Size:
            case ColumnKind.Similarity:
                result = ReadNumber(textA).CompareTo(ReadNumber(textB));
                break;
            case ColumnKind.Date:
                DateTime dateA, dateB;
                bool hasA = DateTime.TryParse(textA, out dateA);
                bool hasB = DateTime.TryParse(textB, out dateB);
                result = (hasA && hasB) ? dateA.CompareTo(dateB) : hasA.CompareTo(hasB);
                break;
            case ColumnKind.State:
                result = a.Checked.CompareTo(b.Checked);
                if (result == 0) result = string.Compare(textA, textB, true, CultureInfo.CurrentCulture);
                break;
            default:
                result = string.Compare(textA, textB, true, CultureInfo.CurrentCulture);
                break;
        }
        if (Order == SortOrder.Descending) return -result;
        return (Order == SortOrder.None) ? 0 : result;
    }

    // The first number in the text ("1,234", "99.50%", "12 KB"); text without a number sorts first.
    private static double ReadNumber(string text)
    {
        int start = 0;
        while (start < text.Length && !char.IsDigit(text[start])) start++;
        int end = start;
        while (end < text.Length && (char.IsDigit(text[end]) || text[end] == ',' || text[end] == '.')) end++;
        double number;
        if (end > start && double.TryParse(text.Substring(start, end - start), NumberStyles.Number, CultureInfo.CurrentCulture, out number)) return number;
        return -1;
    }
}
