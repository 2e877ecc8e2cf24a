// Stands in for the third-party slide view control: shows one item at a time, built from
// ItemTemplate, the first at the start; a flick moves to the next or previous and stays at either end.
using System;
using System.Collections;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadSlideView : FrameworkElement
    {
        private IEnumerable itemsSource;

        public DataTemplate ItemTemplate { get; set; }

        public IEnumerable ItemsSource
        {
            get
            {
                return itemsSource;
            }
            set
            {
                itemsSource = value;
                Show(0);
            }
        }

        internal int Index { get; private set; }

        internal int Count => itemsSource.Cast<object>().Count();

        /// <summary>
        /// The shown slide, built once when it is shown.
        /// </summary>
        internal UIElement Slide { get; private set; }

        internal void Flick(int step)
        {
            Show(Math.Clamp(Index + step, 0, Count - 1));
        }

        private void Show(int index)
        {
            Index = index;
            Slide = ItemTemplate.Build(itemsSource.Cast<object>().ElementAt(index));
        }
    }
}
