using System;
using System.Collections.Generic;
using SimpleConverterFree;
using Xunit;

/// <summary>
/// App.MUVM is one shared instance with shared guards, so every test that uses it stays in this
/// one class, where xunit runs them one at a time.
/// </summary>
public class ConverterTests
{
    [Fact]
    public void LaunchShowsTheRootFrameOnceTheStartPageIsOpened()
    {
        App app = new App();
        Assert.Null(app.RootVisual);

        app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));

        Assert.Same(app.RootFrame, app.RootVisual);
    }

    [Theory]
    [InlineData("temperature", "C", "K", 100, 373.15)]
    [InlineData("length", "km", "mi", 5, 3.11)]
    [InlineData("speed", "m/s", "km/h", 10, 36)]
    [InlineData("volume", "gal", "l", 2, 7.57)]
    [InlineData("weight", "st", "lb", 2, 28)]
    [InlineData("area", "sq mi", "ac", 1, 640)]
    public void EachCategoryConvertsThePickedUnits(string category, string fromSign, string toSign, double typed, double expected)
    {
        Assert.Equal(expected, PivotCategory.All[category].Convert(fromSign, toSign, typed), 10);
    }

    [Theory]
    [InlineData("area", "m^2", "sq mi", 1, 0.0000003861)]
    [InlineData("length", "in", "km", 1, 0.0000254)]
    [InlineData("length", "m", "mi", 1, 0.0006)]
    [InlineData("temperature", "F", "C", 31.9999999, -0.0000000556)]
    [InlineData("temperature", "F", "C", 31.9999, -0.00005556)]
    [InlineData("temperature", "F", "C", 31.99, -0.0056)]
    [InlineData("temperature", "K", "F", 0, -459.67)]
    [InlineData("length", "m", "yd", 1, 0)]
    public void ResultsAreRoundedByTheirSizeAndAnUnknownSignGivesZero(string category, string fromSign, string toSign, double typed, double expected)
    {
        Assert.Equal(expected, PivotCategory.All[category].Convert(fromSign, toSign, typed), 12);
    }

    private const double Typed = 123456789.123;

    [Fact]
    public void EveryPairThatThePickersOfferConvertsBothWaysAndKeepsTheTypedValue()
    {
        // As MainPage does once, before its pickers show the lists.
        App.MUVM.LoadData();
        Dictionary<string, List<UnitViewModel>> pickerItems = new Dictionary<string, List<UnitViewModel>>
        {
            { "temperature", App.MUVM.UnitTempItems },
            { "length", App.MUVM.UnitLengthItems },
            { "speed", App.MUVM.UnitSpeedItems },
            { "volume", App.MUVM.UnitVolumeItems },
            { "weight", App.MUVM.UnitWeightItems },
            { "area", App.MUVM.UnitAreaItems }
        };
        foreach (KeyValuePair<string, List<UnitViewModel>> items in pickerItems)
        {
            PivotCategory category = PivotCategory.All[items.Key];
            foreach (UnitViewModel from in items.Value)
            {
                foreach (UnitViewModel to in items.Value)
                {
                    string pair = items.Key + ": " + from.UnitSign + " to " + to.UnitSign;
                    Assert.True(category.Convert(from.UnitSign, to.UnitSign, 1) != 0, pair + " gives 0");
                    // Typed into the from box, then a value near the result typed into the to
                    // box: each box keeps the three places typed, which no rounded result has,
                    // and the pair's two factors agree to within their own rounding.
                    double converted = category.Convert(from.UnitSign, to.UnitSign, Typed);
                    Assert.Equal(Typed, category.GetFrom());
                    category.SetTo(converted + 0.001);
                    Assert.Equal(converted + 0.001, category.GetTo());
                    Assert.True(Math.Abs(category.GetFrom() - Typed) < Typed * 0.001, pair + " and back gives " + category.GetFrom());
                }
            }
        }
    }
}
