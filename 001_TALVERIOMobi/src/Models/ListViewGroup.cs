using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TALVERIO.Mobi.Models
{
    /// <summary>
    /// ListView分组
    /// </summary>
    public class ListViewGroup<T> : ObservableCollection<T>
    {
        public ListViewGroup(IEnumerable<T> items) : base(items)
        {
        }

        public string Title { get; set; }

        public string ShortTitle { get; set; }
    }

    /// <summary>
    /// ListView分组Model
    /// </summary>
    public class ListViewGroupedModel<T>
    {
        public ObservableCollection<ListViewGroup<T>> Groups { get; set; }
    }
}
