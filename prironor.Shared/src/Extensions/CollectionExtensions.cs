using System.ComponentModel;

namespace prironor.Shared.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Moves the item at oldIndex to newIndex; bound lists see a removal and an insertion.
        /// </summary>
        public static void MoveItem<T>(this BindingList<T> list, int oldIndex, int newIndex)
        {
            T item = list[oldIndex];
            list.RemoveAt(oldIndex);
            list.Insert(newIndex, item);
        }
    }
}
