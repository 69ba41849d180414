/*
 * Maps a choice from a setting's LED list (the drag brake and reverse strength menus) to the
 * slider value it stands for. In the "oneortwo" mode, the only one the program uses, a setting's
 * steps are shown on a row of LEDs by one LED or by two neighbouring LEDs lit together, so the
 * list reads "1", "1-2", "2", "2-3" ... "7" and its 13 entries match the 13 entries of dbVals
 * and rsVals in order: "1" is the first value, "1-2" the second, "7" the last. Any text naming a
 * first LED number, and a second for a pair, works, such as "LED 3" or "LEDs 3 & 4".
 */
using System.Text.RegularExpressions;

namespace SelnoMex
{
    public class LEDValueChooser
    {
        private int[] values;
        private string selection;

        public LEDValueChooser(string mode, int[] values, string selection)
        {
            this.values = values;
            this.selection = selection;
        }

        public int GetArrayValueCorrespondingToSelection()
        {
            MatchCollection leds = Regex.Matches(selection, "[0-9]+");
            int position = 2 * (int.Parse(leds[0].Value) - 1);
            if (leds.Count > 1)
            {
                position++;
            }
            return values[position];
        }
    }
}
