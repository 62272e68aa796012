/*
 * Help page whose only logic loads its markup and, from the click handler, returns to the previous
 * page on the navigation stack.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace SimpleConverterFree
{
    public partial class helpPage : PhoneApplicationPage
    {
        public helpPage()
        {
            InitializeComponent();
        }

        private void ApplicationBarIconButton_Click(object sender, EventArgs e)
        {
            NavigationService.GoBack();
        }
    }
}
