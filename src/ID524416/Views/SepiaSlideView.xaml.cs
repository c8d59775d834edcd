/*
 * Slide view page that loads its XAML, then binds to a new MainImageViewModel as DataContext.
 */
using Microsoft.Phone.Controls;
using Support.ViewModels;

namespace ID524416
{
    public partial class SepiaSlideView : PhoneApplicationPage
	{
		#region Constructor

		public SepiaSlideView()
        {
            InitializeComponent();
            DataContext = new MainImageViewModel();
        }

        #endregion
	}
}
