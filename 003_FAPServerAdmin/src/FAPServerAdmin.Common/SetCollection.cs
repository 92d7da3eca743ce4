using System.Collections.ObjectModel;

namespace FAPServerAdmin.Common
{
    /// <summary>an observable collection that holds each item once</summary>
    public class SetCollection<T> : ObservableCollection<T>
    {
        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }
}
