/*
 * Converts a number between two units of one measurement category and rounds the result for
 * display. calculate picks a converter from an integer category index, passes the two unit signs
 * to it unchanged, and sends the converter's result through round. Each converter compares the
 * from-sign and then the to-sign against fixed string literals. Most converters then multiply by a
 * constant factor, while temperature uses offset formulas. Any pair of signs that is not matched,
 * and any unknown index, yields 0, which rounds to 0. The class holds no state, so one instance
 * can serve every call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.IO.IsolatedStorage;

namespace SimpleConverterFree
{
    public class LogicClass
    {
        /// <summary>
        /// Empty constructor: instances carry no fields, so there is nothing to set up.
        /// </summary>
        public LogicClass()
        {

        }

        /// <summary>
        /// Dispatches on unitToBeConv: 0 length, 1 weight, 2 temperature, 3 speed, 4 area, 5
        /// volume. The index decides which table the signs are looked up in. This matters because a
        /// sign can repeat across categories: "oz" means fluid ounces under index 5 and weight
        /// ounces under index 1. Example: calculate(36, 3, "km/h", "m/s") gives 36 * 0.2777778 =
        /// 10.0000008, which round turns into 10.
        /// </summary>
        internal double calculate(double value, int unitToBeConv, string _selectedFromName, string _selectedToName)
        {
            // Stays 0 when the index is outside 0–5, so the default case returns round(0) = 0
            // rather than throwing.
            double result = 0;

            switch(unitToBeConv)
            {
                case 0:
                    result = convertLength(value, _selectedFromName, _selectedToName);
                    break;
                case 1:
                    result = convertWeight(value, _selectedFromName, _selectedToName);
                    break;
                case 2:
                    result = convertTemp(value, _selectedFromName, _selectedToName);
                    break;
                case 3:
                    result = convertSpeed(value, _selectedFromName, _selectedToName);
                    break;
                case 4:
                    result = convertArea(value, _selectedFromName, _selectedToName);
                    break;
                case 5:
                    result = convertVolume(value, _selectedFromName, _selectedToName);
                    break;
                default:
                    break;
            }

            // Every path, the default included, passes through round, so callers only see the
            // rounded value and never the raw product.
            return round(result);
        }

        /// <summary>
        /// Chooses decimal places by magnitude so that small results are not flattened to zero.
        /// Below 0.000001 it keeps 10 places, below 0.0001 it keeps 8, below 0.01 it keeps 4, and
        /// anything else gets 2; negatives use the same bands mirrored. Examples:
        /// 0.0000004567891234 becomes 0.0000004568, 0.005678 becomes 0.0057, and 12.3456 becomes
        /// 12.35. Math.Round without a mode argument rounds midpoints to even.
        /// </summary>
        private double round(double result)
        {
            // The bands are tested smallest first. If the < 0.01 test came first, 0.0000004 would
            // be rounded to 4 places and become 0.
            if (result < 0.000001 && result > 0)
            {
                return Math.Round(result, 10);
            }
            else if (result < 0.0001 && result > 0)
            {
                return Math.Round(result, 8);
            }
            else if (result < 0.01 && result > 0)
            {
                return Math.Round(result, 4);
            }
            else if (result > -0.000001 && result < 0)
            {
                // The negative bands mirror the positive ones with the comparisons reversed. For
                // -0.00005 the first negative test fails because it is not above -0.000001, and
                // the next test keeps 8 places, returning -0.00005.
                return Math.Round(result, 10);
            }
            else if (result > -0.0001 && result < 0)
            {
                return Math.Round(result, 8);
            }
            else if (result > -0.01 && result < 0)
            {
                return Math.Round(result, 4);
            }

            // Reached by zero, which fails every strict comparison, and by NaN, since every
            // comparison with NaN is false. Also reached by any value whose magnitude is at least
            // 0.01, infinities included.
            return Math.Round(result, 2);
        }

        /// <summary>
        /// Looks up the from-sign among l, m^3, gal, pt and oz, then the to-sign, and returns value
        /// times the matching factor; the same sign on both sides returns value unchanged. The gal,
        /// pt and oz factors are whole ratios (1 gal = 8 pt = 128 oz), so 5 gal to pt gives 40.
        /// Signs are compared with ==, so matching is exact and case-sensitive.
        /// </summary>
        private double convertVolume(double value, string _selectedFromName, string _selectedToName)
        {
            #region liter

            // Every branch returns from inside its inner block. When the from-sign matches but the
            // to-sign does not, control runs past the later regions, whose from-tests cannot
            // match, to the final return 0.
            if (_selectedFromName == "l")
            {
                if (_selectedToName == "l")
                {
                    return value;
                }
                else if (_selectedToName == "m^3")
                {
                    return value * 0.001d;
                }
                else if (_selectedToName == "gal")
                {
                    return value * 0.2641720d;
                }
                else if (_selectedToName == "pt")
                {
                    return value * 2.113376d;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 33.81402d;
                }
            }
            #endregion liter

            #region cubic meters
            if (_selectedFromName == "m^3")
            {
                if (_selectedToName == "l")
                {
                    return value * 1000d;
                }
                else if (_selectedToName == "m^3")
                {
                    return value;
                }
                else if (_selectedToName == "gal")
                {
                    return value * 264.1721d;
                }
                else if (_selectedToName == "pt")
                {
                    // The pt and oz factors here are the liter factors times 1000, because one
                    // cubic meter holds 1000 liters; for example 2.113376 becomes 2113.376.
                    return value * 2113.376d;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 33814.02d;
                }
            }
            #endregion cubic meters

            #region gallon
            if (_selectedFromName == "gal")
            {
                if (_selectedToName == "l")
                {
                    return value * 3.785412d;
                }
                else if (_selectedToName == "m^3")
                {
                    return value * 0.003785412d;
                }
                else if (_selectedToName == "gal")
                {
                    return value;
                }
                else if (_selectedToName == "pt")
                {
                    return value * 8d;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 128d;
                }
            }
            #endregion gallon

            #region pint
            if (_selectedFromName == "pt")
            {
                if (_selectedToName == "l")
                {
                    return value * 0.4731765d;
                }
                else if (_selectedToName == "m^3")
                {
                    return value * 0.0004731765d;
                }
                else if (_selectedToName == "gal")
                {
                    return value * 0.125d;
                }
                else if (_selectedToName == "pt")
                {
                    return value;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 16d;
                }
            }
            #endregion pint

            #region fluid ounce
            if (_selectedFromName == "oz")
            {
                if (_selectedToName == "l")
                {
                    return value * 0.02957353d;
                }
                else if (_selectedToName == "m^3")
                {
                    return value * 0.00002957353d;
                }
                else if (_selectedToName == "gal")
                {
                    return value * 0.0078125d;
                }
                else if (_selectedToName == "pt")
                {
                    // 0.0625 is 1/16, the inverse of the factor of 16 used for pt to oz.
                    return value * 0.0625;
                }
                else if (_selectedToName == "oz")
                {
                    return value;
                }
            }
            #endregion fluid ounce

            // Reached for any sign pair not listed above, including null or empty signs, since ==
            // against a literal is then false.
            return 0d;
        }
        /// <summary>
        /// Uses the same two-level lookup over m^2, km^2, ha, sq mi and ac. A sign containing a
        /// space, such as "sq mi", must match exactly, space included. Examples: 1 sq mi to ac
        /// multiplies by 640, giving 640, and 3 ha to m^2 gives 30000.
        /// </summary>
        private double convertArea(double value, string _selectedFromName, string _selectedToName)
        {
            #region square meters
            if (_selectedFromName == "m^2")
            {
                if (_selectedToName == "m^2")
                {
                    return value;
                }
                else if (_selectedToName == "km^2")
                {
                    return value * 0.000001d;
                }
                else if (_selectedToName == "ha")
                {
                    return value * 0.0001d;
                }
                else if (_selectedToName == "sq mi")
                {
                    // Small factors like this produce results that round keeps at more places: 100
                    // m^2 becomes 0.00003861022, which lies in the 8-place band and shows as
                    // 0.00003861.
                    return value * 0.0000003861022d;
                }
                else if (_selectedToName == "ac")
                {
                    return value * 0.0002471054d;
                }
            }
            #endregion square meters

            #region square kilometers
            if (_selectedFromName == "km^2")
            {
                if (_selectedToName == "m^2")
                {
                    return value * 1000000d;
                }
                else if (_selectedToName == "km^2")
                {
                    return value;
                }
                else if (_selectedToName == "ha")
                {
                    return value * 100d;
                }
                else if (_selectedToName == "sq mi")
                {
                    return value * 0.3861022d;
                }
                else if (_selectedToName == "ac")
                {
                    return value * 247.1054d;
                }
            }
            #endregion square kilometers

            #region hectares
            if (_selectedFromName == "ha")
            {
                if (_selectedToName == "m^2")
                {
                    return value * 10000d;
                }
                else if (_selectedToName == "km^2")
                {
                    return value * 0.01d;
                }
                else if (_selectedToName == "ha")
                {
                    return value;
                }
                else if (_selectedToName == "sq mi")
                {
                    return value * 0.003861022d;
                }
                else if (_selectedToName == "ac")
                {
                    return value * 2.471054d;
                }
            }
            #endregion hectares

            #region squere miles
            if (_selectedFromName == "sq mi")
            {
                if (_selectedToName == "m^2")
                {
                    return value * 2589988d;
                }
                else if (_selectedToName == "km^2")
                {
                    return value * 2.589988d;
                }
                else if (_selectedToName == "ha")
                {
                    return value * 258.9988d;
                }
                else if (_selectedToName == "sq mi")
                {
                    return value;
                }
                else if (_selectedToName == "ac")
                {
                    // 640 acres per square mile is a whole ratio. The reverse branch's 0.0015625
                    // is exactly 1/640.
                    return value * 640d;
                }
            }
            #endregion squere miles

            #region acre
            if (_selectedFromName == "ac")
            {
                if (_selectedToName == "m^2")
                {
                    return value * 4046.856d;
                }
                else if (_selectedToName == "km^2")
                {
                    return value * 0.004046856d;
                }
                else if (_selectedToName == "ha")
                {
                    return value * 0.4046856d;
                }
                else if (_selectedToName == "sq mi")
                {
                    return value * 0.0015625d;
                }
                else if (_selectedToName == "ac")
                {
                    return value;
                }
            }
            #endregion acre
           
            // Reached for any area sign pair not matched above.
            return 0d;
        }
        /// <summary>
        /// Two-level lookup over m/s, km/h, mph and kn. With four units, each from-region has four
        /// to-branches. Example: 10 m/s to km/h is 10 * 3.6 = 36.
        /// </summary>
        private double convertSpeed(double value, string _selectedFromName, string _selectedToName)
        {
            #region meters per second
            if (_selectedFromName == "m/s")
            {
                if (_selectedToName == "m/s")
                {
                    return value;
                }
                else if (_selectedToName == "km/h")
                {
                    return value * 3.6d;
                }
                else if (_selectedToName == "mph")
                {
                    return value * 2.236936d;
                }
                else if (_selectedToName == "kn")
                {
                    return value * 1.943844d;
                }
            }
            #endregion meters per second

            #region kilometers per hour
            if (_selectedFromName == "km/h")
            {
                if (_selectedToName == "m/s")
                {
                    // 0.2777778 is 1/3.6 cut to seven places, so results carry a small excess: 36
                    // km/h gives 10.0000008, which round removes at two places.
                    return value * 0.2777778d;
                }
                else if (_selectedToName == "km/h")
                {
                    return value;
                }
                else if (_selectedToName == "mph")
                {
                    return value * 0.6213712d;
                }
                else if (_selectedToName == "kn")
                {
                    return value * 0.5399568d;
                }
            }
            #endregion kilometers per hour

            #region miles per hour
            if (_selectedFromName == "mph")
            {
                if (_selectedToName == "m/s")
                {
                    return value * 0.44704d;
                }
                else if (_selectedToName == "km/h")
                {
                    return value * 1.609344d;
                }
                else if (_selectedToName == "mph")
                {
                    return value;
                }
                else if (_selectedToName == "kn")
                {
                    return value * 0.8689762d;
                }
            }
            #endregion miles per hour

            #region knots
            if (_selectedFromName == "kn")
            {
                if (_selectedToName == "m/s")
                {
                    // The knot factors follow from 1.852 km/h per knot: 0.5144444 is 1.852 / 3.6
                    // to seven places.
                    return value * 0.5144444d;
                }
                else if (_selectedToName == "km/h")
                {
                    return value * 1.852d;
                }
                else if (_selectedToName == "mph")
                {
                    return value * 1.150779d;
                }
                else if (_selectedToName == "kn")
                {
                    return value;
                }
            }
            #endregion knots

            // Reached for any speed sign pair not matched above.
            return 0d;
        }
        /// <summary>
        /// Two-level lookup over m, km, in, ft and mi. Several factors are exact definitions:
        /// 0.0254 m per inch, 0.3048 m per foot, 1609.344 m per mile, 12 in per ft and 5280 ft per
        /// mi. Example: 2 mi to ft is 2 * 5280 = 10560.
        /// </summary>
        private double convertLength(double value, string _selectedFromName, string _selectedToName)
        {
            #region meters
            if (_selectedFromName == "m")
            {
                if (_selectedToName == "m")
                {
                    return value;
                }
                else if (_selectedToName == "km")
                {
                    return value * 0.001d;
                }
                else if (_selectedToName == "in")
                {
                    return value * 39.37008d;
                }
                else if (_selectedToName == "ft")
                {
                    return value * 3.28084d;
                }
                else if (_selectedToName == "mi")
                {
                    return value * 0.0006213712d;
                }
            }
            #endregion meters

            #region kilometers
            if (_selectedFromName == "km")
            {
                if (_selectedToName == "m")
                {
                    return value * 1000d;
                }
                else if (_selectedToName == "km")
                {
                    return value;
                }
                else if (_selectedToName == "in")
                {
                    return value * 39370.08d;
                }
                else if (_selectedToName == "ft")
                {
                    return value * 3280.84d;
                }
                else if (_selectedToName == "mi")
                {
                    return value * 0.6213712d;
                }
            }
            #endregion kilometers

            #region inches
            if (_selectedFromName == "in")
            {
                if (_selectedToName == "m")
                {
                    return value * 0.0254d;
                }
                else if (_selectedToName == "km")
                {
                    return value * 0.0000254d;
                }
                else if (_selectedToName == "in")
                {
                    return value;
                }
                else if (_selectedToName == "ft")
                {
                    return value * 0.08333333d;
                }
                else if (_selectedToName == "mi")
                {
                    // 1000 in to mi gives 0.01578. That is not below 0.01, so round keeps two
                    // places and shows 0.02.
                    return value * 0.00001578d;
                }
            }
            #endregion inches

            #region feet
            if (_selectedFromName == "ft")
            {
                if (_selectedToName == "m")
                {
                    return value * 0.3048d;
                }
                else if (_selectedToName == "km")
                {
                    return value * 0.0003048d;
                }
                else if (_selectedToName == "in")
                {
                    return value * 12d;
                }
                else if (_selectedToName == "ft")
                {
                    return value;
                }
                else if (_selectedToName == "mi")
                {
                    return value * 0.0001894d;
                }
            }
            #endregion feet

            #region miles
            if (_selectedFromName == "mi")
            {
                if (_selectedToName == "m")
                {
                    return value * 1609.344d;
                }
                else if (_selectedToName == "km")
                {
                    return value * 1.609344d;
                }
                else if (_selectedToName == "in")
                {
                    return value * 63360d;
                }
                else if (_selectedToName == "ft")
                {
                    return value * 5280d;
                }
                else if (_selectedToName == "mi")
                {
                    return value;
                }
            }
            #endregion miles

            // Reached for any length sign pair not matched above.
            return 0d;
        }
        /// <summary>
        /// Two-level lookup over g, kg, lb, oz and st. The gram factors are the kilogram factors
        /// divided by 1000. The units lb, oz and st relate by whole ratios (1 st = 14 lb = 224 oz,
        /// 1 lb = 16 oz). Example: 3 st to lb gives 42.
        /// </summary>
        private double convertWeight(double value, string _selectedFromName, string _selectedToName)
        {
            #region grams
            if (_selectedFromName == "g")
            {
                if(_selectedToName == "g")
                {
                    return value;
                }
                else if (_selectedToName == "kg")
                {
                    // These literals have no d suffix, but a literal with a decimal point is
                    // already a double, so the arithmetic is the same.
                    return value * 0.001;
                }
                else if (_selectedToName == "lb")
                {
                    return value * 0.002204623;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 0.03527396;
                }
                else if (_selectedToName == "st")
                {
                    return value * 0.000157473;
                }

            }
            #endregion grams

            #region kilograms
            if (_selectedFromName == "kg")
            {
                if (_selectedToName == "g")
                {
                    return value * 1000d;
                }
                else if (_selectedToName == "kg")
                {
                    return value;
                }
                else if (_selectedToName == "lb")
                {
                    return value * 2.204623d;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 35.27396d;
                }
                else if (_selectedToName == "st")
                {
                    return value * 0.157473d;
                }
            }
            #endregion kilograms

            #region pounds
            if (_selectedFromName == "lb")
            {
                if (_selectedToName == "g")
                {
                    return value * 453.5924d;
                }
                else if (_selectedToName == "kg")
                {
                    return value * 0.4535924d;
                }
                else if (_selectedToName == "lb")
                {
                    return value;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 16d;
                }
                else if (_selectedToName == "st")
                {
                    return value * 0.07142857d;
                }
            }
            #endregion pounds

            #region ounces
            if (_selectedFromName == "oz")
            {
                if (_selectedToName == "g")
                {
                    return value * 28.34952d;
                }
                else if (_selectedToName == "kg")
                {
                    return value * 0.02834952d;
                }
                else if (_selectedToName == "lb")
                {
                    return value * 0.0625d;
                }
                else if (_selectedToName == "oz")
                {
                    return value;
                }
                else if (_selectedToName == "st")
                {
                    return value * 0.004464286d;
                }
            }
            #endregion ounces

            #region stones
            if (_selectedFromName == "st")
            {
                if (_selectedToName == "g")
                {
                    return value * 6350.293d;
                }
                else if (_selectedToName == "kg")
                {
                    return value * 6.350293d;
                }
                else if (_selectedToName == "lb")
                {
                    // 14 is an int literal, and multiplying it by a double promotes it to double,
                    // so the result equals that of 14d.
                    return value * 14;
                }
                else if (_selectedToName == "oz")
                {
                    return value * 224d;
                }
                else if (_selectedToName == "st")
                {
                    return value;
                }
            }
            #endregion stones

            // Reached for any weight sign pair not matched above.
            return 0d;
        }
        /// <summary>
        /// C, F and K differ by an offset as well as a scale, so this converter uses formulas
        /// rather than single factors. The F-to-K and K-to-F cases recurse through Celsius. For
        /// example, 212 F to C gives (212 − 32) * 5 / 9 = 100, and adding 273.15 gives 373.15 K. In
        /// the other direction, 0 K becomes −273.15 C, which converts to −459.67 F. Values below
        /// absolute zero pass through unchecked.
        /// </summary>
        private double convertTemp(double value, string _selectedFromName, string _selectedToName)
        {
            #region Celsius
            if (_selectedFromName == "C")
            {
                if (_selectedToName == "C")
                {
                    return value;
                }
                else if (_selectedToName == "F")
                {
                    // Multiplying by 9 before dividing by 5 equals scaling by 1.8: 100 C gives 212
                    // F and −40 C gives −40 F.
                    return (value * 9d / 5d) + 32d;
                }
                else if (_selectedToName == "K")
                {
                    return value + 273.15d;
                }
            }
            #endregion Celsius

            #region Fahrenheit
            else if (_selectedFromName == "F")
            {
                if (_selectedToName == "C")
                {
                    return (value - 32d) * 5d / 9d;
                }
                else if (_selectedToName == "F")
                {
                    return value;
                }
                else if (_selectedToName == "K")
                {
                    // The recursion passes the literal signs F and C, so it always lands in the
                    // Fahrenheit-to-Celsius branch and goes only one level deep.
                    return 273.15d + convertTemp(value, "F", "C");
                }
            }
            #endregion Fahrenheit

            #region Kelvin
            else if (_selectedFromName == "K")
            {
                if (_selectedToName == "C")
                {
                    return value - 273.15d;
                }
                else if (_selectedToName == "F")
                {
                    // Shifts the value to Celsius first, then recurses into the
                    // Celsius-to-Fahrenheit branch, again one level deep.
                    return convertTemp(value - 273.15d, "C", "F");

                }
                else if (_selectedToName == "K")
                {
                    return value;
                }

            }
            #endregion Kelvin

            // Reached for any other sign, such as lowercase "c", because the comparisons are
            // case-sensitive.
            return 0d;
        }


    }
}
