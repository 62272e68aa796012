/*
 * Holds the two-way unit conversion state for six categories (temperature, weight, length, speed,
 * area and volume) and raises PropertyChanged so bound views refresh. Each category has a From and
 * a To value property. Setting either one stores it and sets the opposite one to the result of
 * logic.calculate, passing the category code and the currently selected from/to signs. Two guard
 * flags shared by all categories stop the paired setters from bouncing values back and forth.
 * Selected signs change only through the set*Selection methods, which recompute nothing, and the
 * unit lists stay empty until LoadData runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace SimpleConverterFree
{
    /// <summary>
    /// Conversions read the selected signs from App.MUVM rather than from this instance, so
    /// set*Selection calls only affect conversions on the instance that App.MUVM returns.
    /// </summary>
    public class MainUnitViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Every list starts empty, each category gets a default from/to pair of signs, and all
        /// From/To values start at 0.
        /// </summary>
        public MainUnitViewModel()
        {
            logic = new LogicClass();
            this.UnitTempItems = new List<UnitViewModel>();
            this.UnitWeightItems = new List<UnitViewModel>();
            this.UnitLengthItems = new List<UnitViewModel>();
            this.UnitSpeedItems = new List<UnitViewModel>();
            this.UnitAreaItems = new List<UnitViewModel>();
            this.UnitVolumeItems = new List<UnitViewModel>();
            // These defaults are signs that LoadData also adds to the matching list, for example
            // "C" and "F" in UnitTempItems.
            _selectedTemperatureFromName = "C";
            _selectedTemperatureToName = "F";
            _selectedWeightFromName = "kg";
            _selectedWeightToName = "lb";
            _selectedLengthFromName = "m";
            _selectedLengthToName = "ft";
            _selectedSpeedFromName = "km/h";
            _selectedSpeedToName = "mph";
            _selectedAreaFromName = "km^2";
            _selectedAreaToName = "ha";
            _selectedVolumeFromName = "l";
            _selectedVolumeToName = "gal";
        }

        /// <summary>
        /// Only LoadData fills these lists; the private setters let views bind to the lists but not
        /// replace them.
        /// </summary>
        public List<UnitViewModel> UnitTempItems { get; private set; }
        public List<UnitViewModel> UnitWeightItems { get; private set; }
        public List<UnitViewModel> UnitLengthItems { get; private set; }
        public List<UnitViewModel> UnitSpeedItems { get; private set; }
        public List<UnitViewModel> UnitAreaItems { get; private set; }
        public List<UnitViewModel> UnitVolumeItems { get; private set; }

        /// <summary>
        /// Appends entries without clearing: three temperature, five weight, five length, four
        /// speed, five area and five volume units. A second call adds every entry again, and
        /// because these are plain List&lt;T&gt; objects, adding after binding raises no change
        /// notification.
        /// </summary>
        public void LoadData()
        {
            this.UnitTempItems.Add(new UnitViewModel { UnitSign = "C", UnitName = "Celsius" });
            this.UnitTempItems.Add(new UnitViewModel { UnitSign = "F", UnitName = "Fahrenheit" });
            this.UnitTempItems.Add(new UnitViewModel { UnitSign = "K", UnitName = "Kelvin" });

            this.UnitWeightItems.Add(new UnitViewModel { UnitSign = "g", UnitName = "Gram" });
            this.UnitWeightItems.Add(new UnitViewModel { UnitSign = "kg", UnitName = "Kilogram" });
            this.UnitWeightItems.Add(new UnitViewModel { UnitSign = "lb", UnitName = "Pounds" });
            this.UnitWeightItems.Add(new UnitViewModel { UnitSign = "oz", UnitName = "Ounces" });
            this.UnitWeightItems.Add(new UnitViewModel { UnitSign = "st", UnitName = "Stone" });

            this.UnitLengthItems.Add(new UnitViewModel { UnitSign = "m", UnitName = "Meter" });
            this.UnitLengthItems.Add(new UnitViewModel { UnitSign = "km", UnitName = "Kilometer" });
            this.UnitLengthItems.Add(new UnitViewModel { UnitSign = "in", UnitName = "Inch" });
            this.UnitLengthItems.Add(new UnitViewModel { UnitSign = "ft", UnitName = "Foot" });
            this.UnitLengthItems.Add(new UnitViewModel { UnitSign = "mi", UnitName = "Mile" });

            this.UnitSpeedItems.Add(new UnitViewModel { UnitSign = "m/s", UnitName = "Meter/sec"});
            this.UnitSpeedItems.Add(new UnitViewModel { UnitSign = "km/h", UnitName = "Kilometer/hour" }); 
            this.UnitSpeedItems.Add(new UnitViewModel { UnitSign = "mph", UnitName = "Mile per hour" });
            this.UnitSpeedItems.Add(new UnitViewModel { UnitSign = "kn", UnitName = "Knot" });

            this.UnitAreaItems.Add(new UnitViewModel { UnitSign = "m^2", UnitName = "Sq meter"});
            this.UnitAreaItems.Add(new UnitViewModel { UnitSign = "km^2", UnitName = "Sq kilometer" }); 
            this.UnitAreaItems.Add(new UnitViewModel { UnitSign = "ha", UnitName = "Hectare" });
            this.UnitAreaItems.Add(new UnitViewModel { UnitSign = "sq mi", UnitName = "Sq mile" });
            this.UnitAreaItems.Add(new UnitViewModel { UnitSign = "ac", UnitName = "Acre" });

            this.UnitVolumeItems.Add(new UnitViewModel { UnitSign = "m^3", UnitName = "Cubic meter" });
            this.UnitVolumeItems.Add(new UnitViewModel { UnitSign = "l", UnitName = "Liter" });
            this.UnitVolumeItems.Add(new UnitViewModel { UnitSign = "gal", UnitName = "gallon" });
            this.UnitVolumeItems.Add(new UnitViewModel { UnitSign = "pt", UnitName = "pint" });
            // "oz" also appears among the weight units, so a sign is unique only within its own
            // category list; each category keeps its own selected signs.
            this.UnitVolumeItems.Add(new UnitViewModel { UnitSign = "oz", UnitName = "fluid ounce" }); 

        }


        /// <summary>
        /// Each setter raises this only for the opposite property, but the nested setter call means
        /// both names of a pair are raised on every edit.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Category codes passed as the second argument to logic.calculate. Each From/To pair uses
        /// its own code, and length uses 0.
        /// </summary>
        private int weight = 1;
        private int temp = 2;
        private int speed = 3;
        private int area = 4;
        private int volume = 5;
        private int length = 0;

        private string _selectedTemperatureFromName;
        private string _selectedTemperatureToName;
        private string _selectedWeightFromName;
        private string _selectedWeightToName;
        private string _selectedLengthFromName;
        private string _selectedLengthToName;
        private string _selectedSpeedFromName;
        private string _selectedSpeedToName;
        private string _selectedAreaFromName;
        private string _selectedAreaToName;
        private string _selectedVolumeFromName;
        private string _selectedVolumeToName;


        /// <summary>
        /// Re-entrancy guards shared by all six categories. The first is true while any From setter
        /// runs, the second while any To setter runs.
        /// </summary>
        private bool _fromUnitChangeActive = false;
        private bool _toUnitChangeActive = false;
        public LogicClass logic;

        private double _latestTempFromUnit;
        /// <summary>
        /// Trace for setting FromTempUnit to 100 with C→F: the From guard is set, 100 is stored,
        /// and ToTempUnit is assigned calculate(100, 2, "C", "F"). The To setter stores that result
        /// and tries to assign the reverse conversion here, but this setter returns at once because
        /// its guard is still set, so the typed 100 is kept. The To setter then raises
        /// "FromTempUnit" and clears its guard, and control comes back here to raise "ToTempUnit".
        /// </summary>
        public double FromTempUnit
        {
            get { return _latestTempFromUnit; }
            set
            {
                // Returning early is what keeps the value the user typed from being overwritten by
                // the round trip through the To setter.
                if (_fromUnitChangeActive)
                    return;
                _fromUnitChangeActive = true;
                _latestTempFromUnit = value;
                ToTempUnit = logic.calculate(_latestTempFromUnit, temp, App.MUVM._selectedTemperatureFromName, App.MUVM._selectedTemperatureToName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ToTempUnit"));
                // The guard is cleared only after both notifications; while it is set, every From
                // setter in every category ignores assignments.
                _fromUnitChangeActive = false;
            }
        }

        private double _latestTempToUnit;
        /// <summary>
        /// Mirror of FromTempUnit with the signs swapped. When the To value is set first, the
        /// nested FromTempUnit setter stores the converted value, and its attempt to write back
        /// here stops at this setter's guard.
        /// </summary>
        public double ToTempUnit
        {
            get { return _latestTempToUnit; }
            set
            {
                if (_toUnitChangeActive)
                    return;
                _toUnitChangeActive = true;
                _latestTempToUnit = value;
                // The To sign is passed first and the From sign second, so the conversion runs
                // from this value's unit toward the opposite unit.
                FromTempUnit = logic.calculate(_latestTempToUnit, temp, App.MUVM._selectedTemperatureToName, App.MUVM._selectedTemperatureFromName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FromTempUnit"));
                _toUnitChangeActive = false;
            }
        }

        /// <summary>
        /// Stores a temperature sign; from picks which side it applies to. Nothing is recalculated,
        /// so the shown values keep the old conversion until one of the pair is set again.
        /// </summary>
        public void setTemperatureSelection(bool from, string temperatureSelection)
        {
            if(from)
                _selectedTemperatureFromName = temperatureSelection;
            else
                _selectedTemperatureToName = temperatureSelection;
        }

        private double _latestWeightFromUnit;
        /// <summary>
        /// Same guarded pattern as the temperature pair, using category code 1 and the weight
        /// selections (kg→lb by default).
        /// </summary>
        public double FromWeightUnit
        {
            get { return _latestWeightFromUnit; }
            set
            {
                if (_fromUnitChangeActive)
                    return;
                _fromUnitChangeActive = true;
                _latestWeightFromUnit = value;
                ToWeightUnit = logic.calculate(_latestWeightFromUnit, weight, App.MUVM._selectedWeightFromName, App.MUVM._selectedWeightToName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ToWeightUnit"));
                _fromUnitChangeActive = false;
            }
        }

        private double _latestWeightToUnit;
        /// <summary>
        /// Converts back from the To sign to the From sign, and the From guard again stops the
        /// round trip.
        /// </summary>
        public double ToWeightUnit
        {
            get { return _latestWeightToUnit; }
            set
            {
                if (_toUnitChangeActive)
                    return;
                _toUnitChangeActive = true;
                _latestWeightToUnit = value;
                FromWeightUnit = logic.calculate(_latestWeightToUnit, weight, App.MUVM._selectedWeightToName, App.MUVM._selectedWeightFromName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FromWeightUnit"));
                _toUnitChangeActive = false;
            }
        }
        /// <summary>
        /// Stores a weight sign. The current weight values are not updated.
        /// </summary>
        public void setWeightSelection(bool from, string weightSelection)
        {
            if (from)
                _selectedWeightFromName = weightSelection;
            else
                _selectedWeightToName = weightSelection;
        }

        private double _latestLengthFromUnit;
        /// <summary>
        /// With the default m→ft, setting this calls calculate(value, 0, "m", "ft") and stores the
        /// result in ToLengthUnit.
        /// </summary>
        public double FromLengthUnit
        {
            get { return _latestLengthFromUnit; }
            set
            {
                if (_fromUnitChangeActive)
                    return;
                _fromUnitChangeActive = true;
                _latestLengthFromUnit = value;
                ToLengthUnit = logic.calculate(_latestLengthFromUnit, length, App.MUVM._selectedLengthFromName, App.MUVM._selectedLengthToName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ToLengthUnit"));
                _fromUnitChangeActive = false;
            }
        }

        private double _latestLengthToUnit;
        public double ToLengthUnit
        {
            get { return _latestLengthToUnit; }
            set
            {
                if (_toUnitChangeActive)
                    return;
                _toUnitChangeActive = true;
                _latestLengthToUnit = value;
                FromLengthUnit = logic.calculate(_latestLengthToUnit, length, App.MUVM._selectedLengthToName, App.MUVM._selectedLengthFromName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FromLengthUnit"));
                _toUnitChangeActive = false;
            }
        }
        /// <summary>
        /// Only records the length sign; the current length values stay as they were until
        /// FromLengthUnit or ToLengthUnit is set.
        /// </summary>
        public void setLengthSelection(bool from, string lengthSelection)
        {
            if (from)
                _selectedLengthFromName = lengthSelection;
            else
                _selectedLengthToName = lengthSelection;
        }

        private double _latestSpeedFromUnit;
        /// <summary>
        /// Speed pair using category code 3; with the default km/h→mph, the To value is
        /// calculate(value, 3, "km/h", "mph").
        /// </summary>
        public double FromSpeedUnit
        {
            get { return _latestSpeedFromUnit; }
            set
            {
                if (_fromUnitChangeActive)
                    return;
                _fromUnitChangeActive = true;
                _latestSpeedFromUnit = value;
                ToSpeedUnit = logic.calculate(_latestSpeedFromUnit, speed, App.MUVM._selectedSpeedFromName, App.MUVM._selectedSpeedToName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ToSpeedUnit"));
                _fromUnitChangeActive = false;
            }
        }

        private double _latestSpeedToUnit;
        public double ToSpeedUnit
        {
            get { return _latestSpeedToUnit; }
            set
            {
                if (_toUnitChangeActive)
                    return;
                _toUnitChangeActive = true;
                _latestSpeedToUnit = value;
                FromSpeedUnit = logic.calculate(_latestSpeedToUnit, speed, App.MUVM._selectedSpeedToName, App.MUVM._selectedSpeedFromName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FromSpeedUnit"));
                _toUnitChangeActive = false;
            }
        }
        /// <summary>
        /// Records a speed sign for the chosen side without converting the current values.
        /// </summary>
        public void setSpeedSelection(bool from, string speedSelection)
        {
            if (from)
                _selectedSpeedFromName = speedSelection;
            else
                _selectedSpeedToName = speedSelection;
        }

        private double _latestAreaFromUnit;
        /// <summary>
        /// Area pair using category code 4, with km^2→ha selected by default.
        /// </summary>
        public double FromAreaUnit
        {
            get { return _latestAreaFromUnit; }
            set
            {
                if (_fromUnitChangeActive)
                    return;
                _fromUnitChangeActive = true;
                _latestAreaFromUnit = value;
                ToAreaUnit = logic.calculate(_latestAreaFromUnit, area, App.MUVM._selectedAreaFromName, App.MUVM._selectedAreaToName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ToAreaUnit"));
                _fromUnitChangeActive = false;
            }
        }

        private double _latestAreaToUnit;
        public double ToAreaUnit
        {
            get { return _latestAreaToUnit; }
            set
            {
                if (_toUnitChangeActive)
                    return;
                _toUnitChangeActive = true;
                _latestAreaToUnit = value;
                FromAreaUnit = logic.calculate(_latestAreaToUnit, area, App.MUVM._selectedAreaToName, App.MUVM._selectedAreaFromName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FromAreaUnit"));
                _toUnitChangeActive = false;
            }
        }
        /// <summary>
        /// Records an area sign for the chosen side; the area values are not refreshed.
        /// </summary>
        public void setAreaSelection(bool from, string areaSelection)
        {
            if (from)
                _selectedAreaFromName = areaSelection;
            else
                _selectedAreaToName = areaSelection;
        }

        private double _latestVolumeFromUnit;
        /// <summary>
        /// Volume pair using category code 5, with l→gal selected by default.
        /// </summary>
        public double FromVolumeUnit
        {
            get { return _latestVolumeFromUnit; }
            set
            {
                if (_fromUnitChangeActive)
                    return;
                _fromUnitChangeActive = true;
                _latestVolumeFromUnit = value;
                ToVolumeUnit = logic.calculate(_latestVolumeFromUnit, volume, App.MUVM._selectedVolumeFromName, App.MUVM._selectedVolumeToName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ToVolumeUnit"));
                _fromUnitChangeActive = false;
            }
        }

        private double _latestVolumeToUnit;
        public double ToVolumeUnit
        {
            get { return _latestVolumeToUnit; }
            set
            {
                if (_toUnitChangeActive)
                    return;
                _toUnitChangeActive = true;
                _latestVolumeToUnit = value;
                // The volume To setter is the last of the six that share the To guard, so it too
                // must clear that guard before returning.
                FromVolumeUnit = logic.calculate(_latestVolumeToUnit, volume, App.MUVM._selectedVolumeToName, App.MUVM._selectedVolumeFromName);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("FromVolumeUnit"));
                _toUnitChangeActive = false;
            }
        }
        /// <summary>
        /// As with the other selections, changing a sign leaves the current volume values untouched
        /// until FromVolumeUnit or ToVolumeUnit is set again.
        /// </summary>
        public void setVolumeSelection(bool from, string volumeSelection)
        {
            if (from)
                _selectedVolumeFromName = volumeSelection;
            else
                _selectedVolumeToName = volumeSelection;
        }
    }
}
