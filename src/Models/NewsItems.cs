/*
 * Holds news records in a collection that starts empty or is filled from a list, adding each
 * record in list order.
 */
using System.Collections.Generic;
using BloggerAutoPoster.Common;
using BloggerAutoPoster.Common.Mvvm;
using BloggerAutoPosterService.Engine.Models;

namespace BloggerAutoPoster.Infrastructure.Models
{
    public class NewsItems : MtObservableCollection<NewsRecord>
    {
        #region Constructors
        public NewsItems() : base()
        {
        }

        public NewsItems(List<NewsRecord> list) : this()
        {
            // A null list throws here.
            list.ForEach(x => Add(x));
        }
        #endregion
    }
}
