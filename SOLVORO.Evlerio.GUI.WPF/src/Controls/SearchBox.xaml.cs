/*
 * Wraps a search text box with clear and search buttons and reports a search through a direct
 * routed event; its handlers then read the typed text from SearchString.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SOLVORO.Evlerio.GUI.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für SearchBox.xaml
    /// </summary>
    public partial class SearchBox : UserControl
    {
        public SearchBox()
        {
            InitializeComponent();
        }

        // Declare a routed event.
        public static readonly RoutedEvent OnSearchEvent = EventManager.RegisterRoutedEvent("OnSearch", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(SearchBox));

        // Provide CLR accessors for the event.
        public event RoutedEventHandler OnSearch
        {
            add { AddHandler(OnSearchEvent, value); }
            remove { RemoveHandler(OnSearchEvent, value); }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            this.tbSearch.Clear();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Blank or whitespace-only text raises nothing, and clearing the box never raises the
            // event either.
            if (!String.IsNullOrWhiteSpace(tbSearch.Text))
            {
                // Raise routed event OnSearch.
                RoutedEventArgs args = new RoutedEventArgs(OnSearchEvent);
                RaiseEvent(args);
            }
        }

        public String SearchString
        {
            get { return this.tbSearch.Text; }
        }

    }
}
