/*
 * Holds the strings for one slide: top and bottom title and text, plus three image paths, all
 * plain settable properties.
 */
using System.Windows;
using System.Windows.Controls;

namespace ID520481
{
    public class DataItem
    {
        public string TopTitle { get; set; }
        public string TopText { get; set; }
        public string BottomTitle { get; set; }
        public string BottomText { get; set; }
        public string TopImage { get; set; }
        public string MainImage { get; set; }
        public string BottomImage { get; set; }
    }
}
