/*
 * Returns the signed power of ten at a float's leading digit rather than the digit itself; for
 * example, 350 gives 100 and 0.05 gives 0.01.
 */
using System;

namespace GraphLib
{
    /// <summary>
    /// Basic conversion and testing functions.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Calculates the most significant digit (first place number) of a floating point number.
        /// </summary>
        /// <param name="Value">Float to inspect.</param>
        /// <returns>Most significant digit, from the inputed float.</returns>
        public static float MostSignificantDigit(float Value)
        {
            float divisor = 1;
            float unsignedValue = Math.Abs(Value);
            float sign = 1 * Math.Sign(Value);
            if (unsignedValue > 1)
            {
                while (divisor <= unsignedValue)
                {
                    divisor *= 10;                    
                }
                // The divisor overshoots to the next power of ten, so 350 stops at 1000, and
                // dividing by ten before the cast gives 100.
                return (int)(sign * divisor / 10);
            }

           // Values at or below 1 shrink the divisor instead, and 1 itself returns 1.
           while (divisor > unsignedValue)
            {
                divisor /= 10;                
            }
            return sign * divisor; 
        }
    }
}
