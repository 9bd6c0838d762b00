/*
 * Holds paging state, the current page and the page count, and notifies through
 * RaisePropertyChanged only when a value actually changes.
 */
namespace BloggerAutoPoster.Infrastructure.Models
{
    using Common.Mvvm;

    public class ListViewGui : ViewModelBase
    {
        /// <summary>
        /// Both counters start at 0, and no rule here keeps CurrentPage within TotalPage.
        /// </summary>
        int _currentPage;
        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                if (_currentPage == value)
                    return;

                _currentPage = value;
                RaisePropertyChanged("CurrentPage");
            }
        }

        int _totalPage;
        public int TotalPage
        {
            get
            {
                return _totalPage;
            }
            set
            {
                if (_totalPage == value)
                    return;

                _totalPage = value;
                RaisePropertyChanged("TotalPage");
            }
        }
    }
}
