/*
 * Tests ProgramSettings against the Settings.json file it reads and writes. A load must accept
 * comments and raw line breaks and reset keys the file lacks. A save must write the given object
 * as indented JSON. A raw write must store the text unchanged. Each test writes the file before
 * reading it.
 */
using Newtonsoft.Json;
using SomeRandomProgram.Code;
using System;
using System.IO;
using Xunit;

namespace SomeRandomProgram.Tests
{
    public class ProgramSettingsTests
    {
        /// <summary>
        /// The tests read this path directly to check what ProgramSettings wrote there.
        /// </summary>
        static readonly string SettingsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Settings.json");

        [Fact]
        public void LoadReadsCommentsAndLineBreaksAndResetsAbsentKeys()
        {
            // The JSON sets neither of these keys, so the load must clear them.
            var Settings = new ProgramSettings { DisplayTime = true, Front = "#FFFFFF" };
            // The text holds a // comment and a literal newline inside the Text string.
            Settings.EditRawSettings("{\n  // the tab to open first\n  \"StartTab\": \"Games\",\n  \"Transparency\": 80,\n  \"Text\": \"two\nlines\"\n}");

            Settings.GetSettings();

            Assert.Equal("Games", Settings.StartTab);
            Assert.Equal(80, Settings.Transparency);
            Assert.Equal("two\nlines", Settings.Text);
            Assert.False(Settings.DisplayTime);
            Assert.Null(Settings.Front);
        }

        [Fact]
        public void SaveWritesOtherAsIndentedJsonAndLeavesCallerUnchanged()
        {
            var Settings = new ProgramSettings { StartTab = "Home" };

            // A separate object is saved, so the written values must come from the argument and
            // not from the caller.
            Settings.EditSettings(new ProgramSettings { StartTab = "Tools", Transparency = 40, CloseOnExecute = true });

            Assert.Equal("Home", Settings.StartTab);
            // The newline and two-space indent before the key show the output is indented.
            Assert.Contains("\n  \"StartTab\": \"Tools\",", File.ReadAllText(SettingsPath));
            Settings.GetSettings();
            Assert.Equal("Tools", Settings.StartTab);
            Assert.Equal(40, Settings.Transparency);
            Assert.True(Settings.CloseOnExecute);
        }

        [Fact]
        public void RawWriteKeepsTextAsGivenAndNonJsonFailsToLoad()
        {
            var Settings = new ProgramSettings();

            Settings.EditRawSettings("not json");

            Assert.Equal("not json", File.ReadAllText(SettingsPath));
            // ThrowsAny also passes when the parser throws a subtype of JsonException.
            Assert.ThrowsAny<JsonException>(() => Settings.GetSettings());
        }
    }
}
