/*
 * Fills the page's slideView control with six hard-coded soccer team entries, built by
 * InitializeDataSource once when the page is constructed and assigned as its ItemsSource.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace ID520481
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            // Creates the controls declared in the page's XAML, including slideView, which must
            // exist before its ItemsSource is set.
            InitializeComponent();
            this.slideView.ItemsSource = InitializeDataSource();
        }

        // Initialization
        private ObservableCollection<DataItem> InitializeDataSource()
        {
            // ObservableCollection notifies bound views of later changes; here all six items are
            // added before it is returned.
            var data = new ObservableCollection<DataItem>();

            // Each entry sets both title and text pairs and a package-relative MainImage path;
            // TopImage and BottomImage stay null.
            var item = new DataItem();
            item.TopTitle = "Arsenal";
            item.TopText = "English soccer team";
            item.BottomTitle = "2011-2012";
            item.BottomText = "- 1 -";
            item.MainImage = "/Images/arsenal.png";
            data.Add(item);

            // Reassigning item to a new DataItem keeps each added entry distinct; refilling the
            // old object would change the one already added.
            item = new DataItem();
            item.TopTitle = "Barcelona";
            item.TopText = "Spanish soccer team";
            item.BottomTitle = "2011-2012";
            item.BottomText = "- 2 -";
            item.MainImage = "/Images/barcelona.png";
            data.Add(item);

            item = new DataItem();
            item.TopTitle = "Bayern";
            item.TopText = "German soccer team";
            item.BottomTitle = "2011-2012";
            item.BottomText = "- 3 -";
            item.MainImage = "/Images/bayern.png";
            data.Add(item);

            item = new DataItem();
            item.TopTitle = "Man Utd";
            item.TopText = "English soccer team";
            item.BottomTitle = "2011-2012";
            item.BottomText = "- 4 -";
            item.MainImage = "/Images/manutd.png";
            data.Add(item);

            item = new DataItem();
            item.TopTitle = "Milan";
            item.TopText = "Italian soccer team";
            item.BottomTitle = "2011-2012";
            item.BottomText = "- 5 -";
            item.MainImage = "/Images/milan.png";
            data.Add(item);

            item = new DataItem();
            item.TopTitle = "Real Madrid";
            item.TopText = "Spanish soccer team";
            item.BottomTitle = "2011-2012";
            item.BottomText = "- 6 -";
            item.MainImage = "/Images/real.png";
            data.Add(item);

            // Add order fixes display order, Arsenal first to Real Madrid sixth, matching the
            // numbers in BottomText.
            return data;
        }

        private void Rectangle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }               
    }
}
