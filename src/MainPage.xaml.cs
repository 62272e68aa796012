/*
 * Binds the converter page to the shared App.MUVM object, fills six pairs of unit pickers
 * (temperature, weight, length, speed, area, volume) from its collections, and reacts when a
 * picker changes. Each selection handler passes the chosen unit's sign to the matching
 * set...Selection call, with true for the from-picker and false for the to-picker. It then runs
 * shiftText on the opposite text box of that category so the box's bindings run again with the new
 * unit. LoadData is called on App.MUVM before the pickers receive its collections.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;

namespace SimpleConverterFree
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();

            // DataContext is set before LoadData and the picker sources, so markup bindings
            // resolve against the same App.MUVM instance that the handlers update.
            DataContext = App.MUVM;
            App.MUVM.LoadData();

            // The From and To pickers of a category share one collection object, so both offer the
            // same units.
            temperatureFromPicker.ItemsSource = App.MUVM.UnitTempItems;
            temperatureToPicker.ItemsSource = App.MUVM.UnitTempItems;

            weightFromPicker.ItemsSource = App.MUVM.UnitWeightItems;
            weightToPicker.ItemsSource = App.MUVM.UnitWeightItems;

            lengthFromPicker.ItemsSource = App.MUVM.UnitLengthItems;
            lengthToPicker.ItemsSource = App.MUVM.UnitLengthItems;

            speedFromPicker.ItemsSource = App.MUVM.UnitSpeedItems;
            speedToPicker.ItemsSource = App.MUVM.UnitSpeedItems;

            areaFromPicker.ItemsSource = App.MUVM.UnitAreaItems;
            areaToPicker.ItemsSource = App.MUVM.UnitAreaItems;

            volumeFromPicker.ItemsSource = App.MUVM.UnitVolumeItems;
            volumeToPicker.ItemsSource = App.MUVM.UnitVolumeItems;
        }

        private void temperatureFromPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The as-casts yield null when the sender is not a ListPicker or the selected item is
            // not a UnitViewModel; reading UnitSign on null then throws a NullReferenceException.
            UnitViewModel _selectedFromUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setTemperatureSelection(true, _selectedFromUnit.UnitSign);

            // Changing the from-unit refreshes the To text box, not the From one, so the To box's
            // bindings run again with the new from-unit.
            shiftText(ToTempUnitTB);
        }
        private void temperatureToPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedToUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setTemperatureSelection(false, _selectedToUnit.UnitSign);

            // The to-picker handler refreshes the From text box. Every category below repeats this
            // crossed pairing.
            shiftText(FromTempUnitTB);
        }

        private void weightFromPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedFromUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setWeightSelection(true, _selectedFromUnit.UnitSign);

            shiftText(ToWeightUnitTB);
        }
        private void weightToPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedToUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setWeightSelection(false, _selectedToUnit.UnitSign);

            shiftText(FromWeightUnitTB);
        }

        private void lengthFromPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedFromUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setLengthSelection(true, _selectedFromUnit.UnitSign);

            shiftText(ToLengthUnitTB);
        }
        private void lengthToPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedToUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setLengthSelection(false, _selectedToUnit.UnitSign);

            shiftText(FromLengthUnitTB);
        }

        private void speedFromPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedFromUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setSpeedSelection(true, _selectedFromUnit.UnitSign);

            shiftText(ToSpeedUnitTB);
        }
        private void speedToPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedToUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setSpeedSelection(false, _selectedToUnit.UnitSign);

            shiftText(FromSpeedUnitTB);
        }

        private void areaFromPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedFromUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setAreaSelection(true, _selectedFromUnit.UnitSign);

            shiftText(ToAreaUnitTB);
        }
        private void areaToPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedToUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setAreaSelection(false, _selectedToUnit.UnitSign);

            shiftText(FromAreaUnitTB);
        }

        private void volumeFromPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedFromUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setVolumeSelection(true, _selectedFromUnit.UnitSign);

            shiftText(ToVolumeUnitTB);
        }
        private void volumeToPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UnitViewModel _selectedToUnit = (sender as ListPicker).SelectedItem as UnitViewModel;

            App.MUVM.setVolumeSelection(false, _selectedToUnit.UnitSign);

            shiftText(FromVolumeUnitTB);
        }

        /// <summary>
        /// Forces a change on a text box whose text should end up the same. Assigning the identical
        /// string alone would not count as a change, so the text is swapped for a placeholder and
        /// then restored, giving two real changes.
        /// </summary>
        private void shiftText(TextBox TB)
        {
            // Save the current text in a string
            string textToShift = TB.Text;
            // Set the text in the textbox to a placeholder
            TB.Text = "*//9090*//";
            // Move the text back to the textbox - here will the update parameters in the bindings be called
            TB.Text = textToShift;
        }

        private void appBarHelpButton_Click(object sender, EventArgs e)
        {
            // Navigates by relative URI, so the help page's markup has to stay at /helpPage.xaml
            // in the project root.
            NavigationService.Navigate(new Uri("/helpPage.xaml", UriKind.Relative));
        }

    }
}
