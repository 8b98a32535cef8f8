/*
 * Keeps program settings in Data/Settings.json under the application base directory. GetSettings
 * deserializes that file and copies every field onto this instance, while EditSettings and
 * EditRawSettings overwrite the file without touching in-memory fields, so GetSettings must run
 * again to see changes.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;

namespace SomeRandomProgram.Code
{
    public class ProgramSettings
    {
        public string StartTab;

        public bool DisplayTime;
        public int Transparency;
        public bool CloseOnExecute;
        public bool StartWithComputer;

        public string DepthBackground;
        public string OverallBackground;
        public string Background;
        public string LightBackground;
        public string Front;
        public string Text;

        public void GetSettings()
        {
            var Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Settings.json");

            // Throws if the Data folder or the file is missing.
            var Raw = File.ReadAllText(Path);

            // Keys absent from the JSON keep defaults (null, false, 0); a file holding just null
            // yields null here, and the copies below then throw.
            var Settings = JsonConvert.DeserializeObject<ProgramSettings>(Raw);

            StartTab = Settings.StartTab;
            DisplayTime = Settings.DisplayTime;
            Transparency = Settings.Transparency;
            CloseOnExecute = Settings.CloseOnExecute;
            StartWithComputer = Settings.StartWithComputer;

            DepthBackground = Settings.DepthBackground;
            OverallBackground = Settings.OverallBackground;
            Background = Settings.Background;
            LightBackground = Settings.LightBackground;
            Front = Settings.Front;
            Text = Settings.Text;
        }

        public void EditSettings(ProgramSettings @new)
        {
            string Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Settings.json");

            string Change = JsonConvert.SerializeObject(@new, Newtonsoft.Json.Formatting.Indented);

            // Replaces the whole file.
            File.WriteAllText(Path, Change);
        }

        public void EditRawSettings(string raw)
        {
            // Text is written unvalidated, so malformed JSON only fails at the next GetSettings.
            File.WriteAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Settings.json"), raw);
        }
    }
}
