// Does the phone's part of one conversion: creates App as the phone does at launch, then does on
// App.MUVM what a user's two picks and typing do through MainPage's pickers and bindings.
// Usage: category from-sign to-sign value, e.g. length km mi 5
using System;
using System.Collections.Generic;
using System.Globalization;
using SimpleConverterFree;

if (args.Length != 4 || !PivotCategory.All.ContainsKey(args[0]))
{
    Console.Error.WriteLine("usage: <" + string.Join("|", PivotCategory.All.Keys) + "> <from sign> <to sign> <value>");
    return 1;
}

// The phone creates App, then opens the manifest's start page, MainPage, in the root frame.
new App().RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));

double value = double.Parse(args[3], CultureInfo.InvariantCulture);
double result = PivotCategory.All[args[0]].Convert(args[1], args[2], value);
Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} = {2} {3}", value, args[1], result, args[2]));
return 0;

/// <summary>
/// One pivot item of MainPage as it is joined to App.MUVM: the call that its pickers' handlers make,
/// and the properties that its from and to TextBoxes are bound to.
/// </summary>
public class PivotCategory
{
    public Action<bool, string> Select;
    public Func<double> GetFrom;
    public Action<double> SetFrom;
    public Func<double> GetTo;
    public Action<double> SetTo;

    /// <summary>
    /// Keyed by the pivot items' headers.
    /// </summary>
    public static readonly Dictionary<string, PivotCategory> All = new Dictionary<string, PivotCategory>
    {
        { "temperature", new PivotCategory { Select = (from, sign) => App.MUVM.setTemperatureSelection(from, sign), GetFrom = () => App.MUVM.FromTempUnit, SetFrom = v => App.MUVM.FromTempUnit = v, GetTo = () => App.MUVM.ToTempUnit, SetTo = v => App.MUVM.ToTempUnit = v } },
        { "length", new PivotCategory { Select = (from, sign) => App.MUVM.setLengthSelection(from, sign), GetFrom = () => App.MUVM.FromLengthUnit, SetFrom = v => App.MUVM.FromLengthUnit = v, GetTo = () => App.MUVM.ToLengthUnit, SetTo = v => App.MUVM.ToLengthUnit = v } },
        { "speed", new PivotCategory { Select = (from, sign) => App.MUVM.setSpeedSelection(from, sign), GetFrom = () => App.MUVM.FromSpeedUnit, SetFrom = v => App.MUVM.FromSpeedUnit = v, GetTo = () => App.MUVM.ToSpeedUnit, SetTo = v => App.MUVM.ToSpeedUnit = v } },
        { "volume", new PivotCategory { Select = (from, sign) => App.MUVM.setVolumeSelection(from, sign), GetFrom = () => App.MUVM.FromVolumeUnit, SetFrom = v => App.MUVM.FromVolumeUnit = v, GetTo = () => App.MUVM.ToVolumeUnit, SetTo = v => App.MUVM.ToVolumeUnit = v } },
        { "weight", new PivotCategory { Select = (from, sign) => App.MUVM.setWeightSelection(from, sign), GetFrom = () => App.MUVM.FromWeightUnit, SetFrom = v => App.MUVM.FromWeightUnit = v, GetTo = () => App.MUVM.ToWeightUnit, SetTo = v => App.MUVM.ToWeightUnit = v } },
        { "area", new PivotCategory { Select = (from, sign) => App.MUVM.setAreaSelection(from, sign), GetFrom = () => App.MUVM.FromAreaUnit, SetFrom = v => App.MUVM.FromAreaUnit = v, GetTo = () => App.MUVM.ToAreaUnit, SetTo = v => App.MUVM.ToAreaUnit = v } }
    };

    /// <summary>
    /// Picks the from and the to unit, types the value into the from box and reads the to box.
    /// </summary>
    public double Convert(string fromSign, string toSign, double value)
    {
        Select(true, fromSign);
        Select(false, toSign);
        SetFrom(value);
        return GetTo();
    }
}
