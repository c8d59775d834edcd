/*
 * Makes the picture list once, in the constructor, as one observable collection; Images has no
 * setter, so a binding to it sees that same collection for the object's lifetime.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;

namespace Support.ViewModels
{
    /// <summary>
    /// The sample pictures that every slide view shows, one ImageViewModel a title.
    /// </summary>
    public class MainImageViewModel : ViewModelBase
	{
        #region Constructor

        public MainImageViewModel()
        {
            // The order here is the slide order: the tests build a fresh MainImageViewModel and
            // compare each slide view's images against it.
            this.images = new ObservableCollection<ImageViewModel>
            {
                new ImageViewModel("Beach"),
                new ImageViewModel("Mountain"),
                new ImageViewModel("Forest")
            };
        }
        #endregion

        #region Properities

        private ObservableCollection<ImageViewModel> images;
        public ObservableCollection<ImageViewModel> Images
        {
            get
            {
                return images;
            }
        }

        #endregion
    }
}
