/*
 * Keeps one picture's title and the paths to its color, grayscale, edge, sepia and glow versions
 * for data binding. The constructor derives every path from the title with a fixed folder pattern.
 * Each property setter stores a new value and raises a change notification through ViewModelBase
 * only when the value actually differs.
 */
using Telerik.Windows.Controls;

namespace Support.ViewModels
{
    /// <summary>
    /// ViewModelBase supplies the OnPropertyChanged method that every setter below calls.
    /// </summary>
    public class ImageViewModel : ViewModelBase
	{
        #region Constructor

        public ImageViewModel(string title)
        {
            this.title = title;
            // Example: title "Lake" gives "/Images/Color/Lake.jpg", and the other four differ only
            // in folder. The fields are written directly, so construction raises no
            // PropertyChanged events.
            this.colorSource = string.Format("/Images/Color/{0}.jpg", title);
            this.grayscaleSource = string.Format("/Images/Grayscale/{0}.jpg", title);
            this.edgeSource = string.Format("/Images/Edge/{0}.jpg", title);
            this.sepiaSource = string.Format("/Images/Sepia/{0}.jpg", title);
            this.glowSource = string.Format("/Images/Glow/{0}.jpg", title);
        }
        #endregion

        #region Properities

        private string colorSource;
        public string ColorSource
        {
            get
            {
                return colorSource;
            }
            set
            {
                // String equality compares by value, so assigning the same path again leaves
                // bindings alone. The name passed to OnPropertyChanged must match the property
                // name for bindings to refresh.
                if (this.colorSource != value)
                {
                    this.colorSource = value;
                    this.OnPropertyChanged("ColorSource");
                }
            }
        }

        private string edgeSource;
        public string EdgeSource
        {
            get
            {
                return edgeSource;
            }
            set
            {
                if (this.edgeSource != value)
                {
                    this.edgeSource = value;
                    this.OnPropertyChanged("EdgeSource");
                }
            }
        }

        private string glowSource;
        public string GlowSource
        {
            get
            {
                return glowSource;
            }
            set
            {
                if (this.glowSource != value)
                {
                    this.glowSource = value;
                    this.OnPropertyChanged("GlowSource");
                    
                }
            }
        }

        private string grayscaleSource;
        public string GrayscaleSource
        {
            get
            {
                return grayscaleSource;
            }
            set
            {
                if (this.grayscaleSource != value)
                {
                    this.grayscaleSource = value;
                    this.OnPropertyChanged("GrayscaleSource");
                    
                }
            }
        }

        private string sepiaSource;
        public string SepiaSource
        {
            get
            {
                return sepiaSource;
            }
            set
            {
                if (this.sepiaSource != value)
                {
                    this.sepiaSource = value;
                    this.OnPropertyChanged("SepiaSource");
                    
                }
            }
        }

        private string title;
        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                // Changing Title does not rebuild the five source paths; they keep the folders
                // built from the constructor's title.
                if (this.title != value)
                {
                    this.title = value;
                    this.OnPropertyChanged("Title");
                }
            }
        }

        #endregion
    }
}
