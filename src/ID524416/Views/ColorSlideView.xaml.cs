/*
 * Slide view page that loads its XAML, then binds to a new MainImageViewModel as DataContext.
 */
using Microsoft.Phone.Controls;
using Support.ViewModels;

namespace ID524416
{
    public partial class ColorSlideView : PhoneApplicationPage
	{
		#region Constructor

		public ColorSlideView()
        {
            InitializeComponent();
            DataContext = new MainImageViewModel();
        }

        #endregion
	}
}
