namespace BloggerAutoPoster.Common.Mvvm
{
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Windows.Threading;

    /// <summary>
    /// An ObservableCollection that may be changed from a worker thread: a CollectionChanged
    /// handler that belongs to a DispatcherObject (a bound view) is called through that object's
    /// Dispatcher, any other handler directly.
    /// </summary>
    public class MtObservableCollection<T> : ObservableCollection<T>
    {
        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = CollectionChanged;
            if (handler == null)
                return;

            using (BlockReentrancy())
            {
                foreach (NotifyCollectionChangedEventHandler item in handler.GetInvocationList())
                {
                    var dispatcherObject = item.Target as DispatcherObject;
                    if (dispatcherObject != null)
                        dispatcherObject.Dispatcher.Invoke(item, this, e);
                    else
                        item(this, e);
                }
            }
        }
    }
}
