/*
 * Loads the settings, prints three values, raises Transparency by 10, saves the object and reloads
 * it to show the stored value.
 */
using SomeRandomProgram.Code;
using System;

namespace SomeRandomProgram.Example
{
    public static class Example
    {
        public static void Main()
        {
            var Settings = new ProgramSettings();
            Settings.GetSettings();
            Console.WriteLine("StartTab: " + Settings.StartTab + ", Transparency: " + Settings.Transparency + ", Text: " + Settings.Text);

            Settings.Transparency += 10;
            // The object passes itself as the settings to write, so the raised Transparency is
            // what gets saved.
            Settings.EditSettings(Settings);

            Settings.GetSettings();
            Console.WriteLine("Saved Transparency: " + Settings.Transparency);
        }
    }
}
