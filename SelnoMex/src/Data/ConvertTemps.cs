/*
 * Converts logged temperatures for display and export. ParseMultiSessionData decodes the ESC and
 * motor sensor readings into degrees Celsius, so a metric result is the value as logged and any
 * other is degrees Fahrenheit. The list conversions take and return boxed doubles and remember
 * the largest value they produced, which getMaxValue reports (0 for an empty list or one that
 * never goes above 0), for the graph's y range.
 */
using System.Collections;

namespace SelnoMex.Data
{
    public class ConvertTemps
    {
        private double maxValue;

        public ArrayList convertEscTemps(ArrayList temps, bool metric)
        {
            return ConvertList(temps, metric);
        }

        public ArrayList convertMotorTemps(ArrayList temps, bool metric)
        {
            return ConvertList(temps, metric);
        }

        public double getMaxValue()
        {
            return maxValue;
        }

        public double convertEscTempDatapoint(double celsius, bool metric)
        {
            return Convert(celsius, metric);
        }

        public double convertMotorTempDatapoint(double celsius, bool metric)
        {
            return Convert(celsius, metric);
        }

        private ArrayList ConvertList(ArrayList temps, bool metric)
        {
            ArrayList converted = new ArrayList(temps.Count);
            maxValue = 0;
            foreach (double celsius in temps)
            {
                double value = Convert(celsius, metric);
                converted.Add(value);
                if (value > maxValue)
                {
                    maxValue = value;
                }
            }
            return converted;
        }

        private static double Convert(double celsius, bool metric)
        {
            return metric ? celsius : celsius * 9.0 / 5.0 + 32.0;
        }
    }
}
