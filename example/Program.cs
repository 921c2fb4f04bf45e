/*
 * Splits each name=value argument into a number dictionary or a text dictionary, then hands both
 * to one draw method's draw action.
 */
using System.Collections.Generic;
using System.Globalization;
using MainFormWithIterface;

namespace example
{
    // Does the main program's part: reads name=value arguments and draws one component.
    class Program
    {
        static void Main(string[] args)
        {
            var s = new Dictionary<string, string>();
            var d = new Dictionary<string, double>();
            foreach (var arg in args)
            {
                // A limit of 2 keeps any later '=' in the value, so "a=b=c" gives key a and value
                // b=c.
                var pair = arg.Split(new[] { '=' }, 2);
                // The invariant culture reads "0.5" the same way under any locale, and text that
                // does not parse stays a string.
                if (double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                {
                    d[pair[0]] = number;
                }
                else
                {
                    s[pair[0]] = pair[1];
                }
            }
            IDrawMethod method = new DrawMethod_BBT_Y_CT_R_0.DrawMethod_BBT_Y_CT_R_0();
            method.DrawMethod().Draw_Method(s, d, new List<ulong>());
        }
    }
}
