/*
 * NUnit tests that drive a live VoiceSearch form, reaching its private handlers, fields and static
 * imports by reflection instead of through real clicks. Each test gets a fresh temporary folder
 * that serves as both the working directory and WINDOWS_C_DRIVE, holding a settings.ini with
 * LANGUAGE=EN and an empty OEMLOGO subfolder, so the form built in SetUp starts in English.
 * Recording tests make a WAV file with external tools, point MIC_WAV at it, then call the record
 * click and the record timer tick in that order. espeak-ng, sox and flac.exe must be on the path,
 * and Run fails the test if any of them exits with a nonzero code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using NUnit.Framework;

namespace VoiceSearch.Tests
{
    /// <summary>
    /// Drives the form as Main builds it, with the stand-ins from stubs/ (./test.sh sets them up).
    /// The working folder holds settings.ini and is also the drive c: of the stand-in kernel32.
    /// </summary>
    public class VoiceSearchTests
    {
        /// <summary>
        /// Record deletes this file and the .wav of the same name before each take, so Recognize
        /// only reads what the latest recording produced.
        /// </summary>
        private static readonly string RecordedFlac = Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "/record.flac";
        /// <summary>
        /// Captured when the fixture is built so TearDown can leave the temporary folder before
        /// deleting it.
        /// </summary>
        private readonly string start = Directory.GetCurrentDirectory();
        private string folder;
        private VoiceSearch form;

        /// <summary>
        /// The settings file and working directory are prepared before the form is constructed,
        /// because the form reads its language when it is built. Show is needed because Visible
        /// reads false on controls whose form is not shown.
        /// </summary>
        [SetUp]
        public void Open()
        {
            folder = Path.Combine(Path.GetTempPath(), "voicesearch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "OEMLOGO"));
            File.WriteAllText(Path.Combine(folder, "settings.ini"), "[VOICESEARCH]\nLANGUAGE=EN\n");
            Directory.SetCurrentDirectory(folder);
            Environment.SetEnvironmentVariable("WINDOWS_C_DRIVE", folder);
            form = new VoiceSearch();
            form.Show();
        }

        /// <summary>
        /// The form is disposed before the folder it worked in is deleted.
        /// </summary>
        [TearDown]
        public void Close()
        {
            form.Dispose();
            Directory.SetCurrentDirectory(start);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// EN gives hl=EN-US on the main host. An OEMLOGO settings file with DE overrides the root
        /// file for forms built afterwards. With both files gone the language reads as empty, and
        /// the URL falls back to zh-TW on the .tw host.
        /// </summary>
        [Test]
        public void LanguageFromSettingsPicksTheUrlAndTheOemFileWins()
        {
            Assert.AreEqual("EN", form.GooglePreferLanguage);
            Assert.AreEqual("http://www.google.com/search?hl=EN-US&q=", Get<string>(form, "GoogleHostUrl"));
            File.WriteAllText(Path.Combine(folder, "OEMLOGO", "settings.ini"), "[VOICESEARCH]\nLANGUAGE=DE\n");
            using (VoiceSearch oem = new VoiceSearch())
            {
                Assert.AreEqual("DE", oem.GooglePreferLanguage);
                Assert.AreEqual("http://www.google.com/search?hl=de&q=", Get<string>(oem, "GoogleHostUrl"));
            }
            File.Delete(Path.Combine(folder, "OEMLOGO", "settings.ini"));
            File.Delete(Path.Combine(folder, "settings.ini"));
            using (VoiceSearch unset = new VoiceSearch())
            {
                Assert.AreEqual("", unset.GooglePreferLanguage);
                Assert.AreEqual("http://www.google.com.tw/search?hl=zh-TW&q=", Get<string>(unset, "GoogleHostUrl"));
            }
        }

        /// <summary>
        /// For EN the video URL carries en-US while web and map carry EN-US; DE yields de for all
        /// three kinds.
        /// </summary>
        [TestCase("EN", "WebBtn", "http://www.google.com/search?hl=EN-US&q=")]
        [TestCase("EN", "MapBtn", "http://maps.google.com/maps?hl=EN-US&q=")]
        [TestCase("EN", "VideoBtn", "http://www.google.com/search?hl=en-US&tbm=vid&q=")]
        [TestCase("DE", "WebBtn", "http://www.google.com/search?hl=de&q=")]
        [TestCase("DE", "MapBtn", "http://maps.google.com/maps?hl=de&q=")]
        [TestCase("DE", "VideoBtn", "http://www.google.com/search?hl=de&tbm=vid&q=")]
        public void SearchKindSetsTheUrlAndShowsSetupComplete(string language, string button, string url)
        {
            // Set directly on the property, so the click's URL does not depend on the settings
            // file.
            form.GooglePreferLanguage = language;
            Call(button + "_Click", EventArgs.Empty);
            Assert.AreEqual(url, Get<string>(form, "GoogleHostUrl"));
            // Only the clicked button turns Silver; the other two must return to the default
            // Control colour.
            foreach (string name in new[] { "WebBtn", "MapBtn", "VideoBtn" })
            {
                Color expected = name == button ? Color.Silver : Color.FromKnownColor(KnownColor.Control);
                Assert.AreEqual(expected, Get<Button>(form, name).BackColor, name);
            }
            Assert.AreEqual("Setup Complete.", Get<Label>(form, "label1").Text);
            Assert.IsTrue(Get<Panel>(form, "InformationPanel").Visible);
            Assert.IsTrue(Get<System.Windows.Forms.Timer>(form, "MsgKillTimer").Enabled);
            // The tick is invoked directly instead of being waited for, and it must both hide the
            // panel and stop the timer.
            Call("MsgKillTimer_Tick", EventArgs.Empty);
            Assert.IsFalse(Get<Panel>(form, "InformationPanel").Visible);
            Assert.IsFalse(Get<System.Windows.Forms.Timer>(form, "MsgKillTimer").Enabled);
        }

        /// <summary>
        /// The test sets 0.3 volume and 3.0 boost while the SetUp form is alive. The next form is
        /// expected to raise them to 1.0 and 10.0, and the exit handler is expected to put back 0.3
        /// and 3.0. GetDefaultAudioEndpoint hands out one shared device object, so this test sees
        /// the volume the form writes.
        /// </summary>
        [Test]
        public void ExitRestoresTheSavedCaptureVolumeAndBoost()
        {
            CoreAudioApi.AudioEndpointVolume volume = new CoreAudioApi.MMDeviceEnumerator()
                .GetDefaultAudioEndpoint(CoreAudioApi.EDataFlow.eCapture, CoreAudioApi.ERole.eMultimedia).AudioEndpointVolume;
            volume.MasterVolumeLevelScalar = 0.3f;
            IntPtr mic = Get<IntPtr>(form, "m_pNativeObject");
            MicLib("SetMicBoost", mic, 3.0f);
            // The first form is disposed without its exit handler running, so 0.3 and 3.0 are the
            // values the new form finds and keeps.
            form.Dispose();
            form = new VoiceSearch();
            Assert.AreEqual(1.0f, volume.MasterVolumeLevelScalar);
            Assert.AreEqual(10.0f, Boost(mic));
            Call("Application_ApplicationExit", EventArgs.Empty);
            // Compared with a tolerance because the value travels through a float.
            Assert.AreEqual(0.3f, volume.MasterVolumeLevelScalar, 0.0001);
            Assert.AreEqual(3.0f, Boost(mic));
        }

        /// <summary>
        /// MouseDown at (10,5) records the grab offset. A move with the left button is expected to
        /// place the form at the real cursor position minus that offset, not at the event's
        /// coordinates. After MouseUp, a move with no button leaves the form where it was put.
        /// </summary>
        [Test]
        public void DragMovesTheFormByTheGrabOffsetUntilRelease()
        {
            Call("VoiceSearch_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Call("VoiceSearch_MouseMove", new MouseEventArgs(MouseButtons.Left, 0, 11, 6, 0));
            Point expected = Control.MousePosition;
            expected.Offset(-10, -5);
            Assert.AreEqual(expected, form.Location);
            // A drag on the title strip ends with a click on it, which starts no recording.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Get<Panel>(form, "GBTlogoPanel"), new object[] { EventArgs.Empty });
            Assert.IsFalse(Get<System.Windows.Forms.Timer>(form, "RecTimer").Enabled);
            Call("VoiceSearch_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 11, 6, 0));
            form.Location = new Point(20, 30);
            Call("VoiceSearch_MouseMove", new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0));
            Assert.AreEqual(new Point(20, 30), form.Location);
        }

        /// <summary>
        /// Writing FR and then JA to the same key must leave a single line holding JA. The second
        /// section is appended after the first. A key missing from an existing section reads back
        /// as an empty string.
        /// </summary>
        [Test]
        public void WrittenValuesReadBackFromTheIniFile()
        {
            string ini = Path.Combine(folder, "written.ini");
            form.IniFile(ini);
            form.InIWriteValue("VOICESEARCH", "LANGUAGE", "FR");
            form.InIWriteValue("OTHER", "KEY", "one");
            form.InIWriteValue("VOICESEARCH", "LANGUAGE", "JA");
            Assert.AreEqual("JA", form.InIReadValue("VOICESEARCH", "LANGUAGE"));
            Assert.AreEqual("one", form.InIReadValue("OTHER", "KEY"));
            Assert.AreEqual("", form.InIReadValue("OTHER", "LANGUAGE"));
            Assert.AreEqual("[VOICESEARCH]\nLANGUAGE=JA\n[OTHER]\nKEY=one\n", File.ReadAllText(ini));
        }

        [Test]
        public void RecordingListsTheRecognizedPhrasesOnceASlowEncoderEnds()
        {
            // Like Windows, Mono looks in the working folder first, so this slow encoder is used once.
            string slowEncoder = Path.Combine(folder, "flac.exe");
            // The script sleeps one second and then hands its arguments to the flac.exe found on
            // the path, so the tick must wait for encoding to end before it posts the file.
            File.WriteAllText(slowEncoder, "#!/bin/sh\nsleep 1\nexec flac.exe \"$@\"\n");
            Run("chmod", "+x \"" + slowEncoder + "\"");
            string spoken = Speak("new york city");
            Record(spoken);
            // Removed after one take, so the loop below uses the ordinary encoder.
            File.Delete(slowEncoder);
            // The upper bound matches the maxresults of 6 that Recognize also asks for.
            Assert.That(form.SearchItem.Items.Count, Is.InRange(1, 6));
            // Posting the same FLAC again is expected to give the same phrases, in the same order
            // as the list.
            Assert.AreEqual(Recognize(), form.SearchItem.Items.Cast<string>());
            Assert.IsTrue(Get<Panel>(form, "ResearchItemPanel").Visible);
            Assert.IsFalse(Get<Button>(form, "RecBtn").Visible);
            // Each search releases its connection, so later searches in the same run get answers too.
            for (int search = 0; search < 20; search++)
            {
                Record(spoken);
                Assert.AreNotEqual(0, form.SearchItem.Items.Count, "search " + search);
            }
        }

        [Test]
        public void NothingHeardOpensTheMessageBoxThatTheTimerCloses()
        {
            string silence = Path.Combine(folder, "silence.wav");
            // Writes 3.5 seconds of 44.1 kHz, two-channel, 16-bit silence.
            Run("sox", "-n -r 44100 -c 2 -b 16 \"" + silence + "\" trim 0 3.5");
            Record(silence);
            Assert.AreEqual(0, form.SearchItem.Items.Count);
            Form box = null;
            // Polls because the box titled Message may appear after RecTimer_Tick has returned; it
            // is found through Application.OpenForms.
            Assert.IsTrue(WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Message")) != null));
            Assert.IsTrue(Get<System.Windows.Forms.Timer>(form, "MsgKillTimer").Enabled);
            Call("MsgKillTimer_Tick", EventArgs.Empty);
            Assert.IsTrue(WaitFor(() => box.IsDisposed || !box.Visible));
        }

        [Test]
        public void UnreachableRecognizerShowsNetworkUnavailable()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Sends the form's requests to a local port that is expected to have nothing
            // listening. The finally block restores the proxy for the tests that follow, even when
            // recording throws.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                Record(Speak("new york city"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.AreEqual("Network unavailable", Get<Label>(form, "label1").Text);
            Assert.IsTrue(Get<System.Windows.Forms.Timer>(form, "MsgKillTimer").Enabled);
        }

        [Test]
        public void ChosenPhraseOpensItsSearchInTheBrowser()
        {
            string log = Path.Combine(folder, "browser.log");
            Environment.SetEnvironmentVariable("BROWSER_LOG", log);
            // Called once with an empty list, where it must return without throwing.
            Call("SearchItem_Click", EventArgs.Empty);
            form.SearchItem.Items.Add("taipei 101");
            form.SearchItem.SelectedIndex = 0;
            Get<Panel>(form, "ResearchItemPanel").Visible = true;
            Get<Button>(form, "RecBtn").Visible = false;
            Call("SearchItem_Click", EventArgs.Empty);
            Assert.AreEqual(0, form.SearchItem.Items.Count);
            Assert.IsFalse(Get<Panel>(form, "ResearchItemPanel").Visible);
            Assert.IsTrue(Get<Button>(form, "RecBtn").Visible);
            Assert.IsTrue(WaitFor(() => File.Exists(log)));
            // The phrase is URL-encoded (taipei+101) and put after the EN web URL, followed by the
            // fixed meta, aq and oq fields.
            Assert.AreEqual(new[] { "http://www.google.com/search?hl=EN-US&q=taipei+101&meta=&aq=f&oq=" }, File.ReadAllLines(log));
        }

        /// <summary>
        /// The label check between the two calls shows that the click started a take. The checks
        /// after Record run straight away, so they rely on the tick finishing the whole search
        /// before it returns.
        /// </summary>
        private void Record(string wav)
        {
            File.Delete(RecordedFlac);
            File.Delete(Path.ChangeExtension(RecordedFlac, ".wav"));
            Environment.SetEnvironmentVariable("MIC_WAV", wav);
            Call("RecBtn_Click", EventArgs.Empty);
            Assert.AreEqual("Listening....", Get<Label>(form, "label1").Text);
            Call("RecTimer_Tick", EventArgs.Empty);
        }

        /// <summary>The recognizer's own phrases for the FLAC file the program posted.</summary>
        private static string[] Recognize()
        {
            using (WebClient client = new WebClient())
            {
                // Asks for EN-US with at most six results and reads the utterance field of each
                // entry under hypotheses.
                byte[] reply = client.UploadData("http://www.google.com/speech-api/v1/recognize?lang=EN-US&maxresults=6", File.ReadAllBytes(RecordedFlac));
                Dictionary<string, object> data = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(reply));
                return ((IEnumerable)data["hypotheses"]).Cast<Dictionary<string, object>>().Select(h => (string)h["utterance"]).ToArray();
            }
        }

        private string Speak(string phrase)
        {
            string wav = Path.Combine(folder, "spoken.wav");
            // Speaks at 120 words per minute and overwrites the same spoken.wav on each call.
            Run("espeak-ng", "-s 120 -w \"" + wav + "\" \"" + phrase + "\"");
            return wav;
        }

        private static void Run(string program, string arguments)
        {
            // With UseShellExecute off, the program is found on the path and started directly. A
            // nonzero exit fails the assertion, and the message names the program.
            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.AreEqual(0, process.ExitCode, program);
            }
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 100 times, 100 ms apart, for about ten seconds, then returns the result
            // of one last check.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        private void Call(string method, EventArgs e)
        {
            // Handlers take (sender, e), and the form itself is passed as the sender. A name that
            // does not match a nonpublic instance method makes GetMethod return null and the call
            // throw.
            typeof(VoiceSearch).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        }

        /// <summary>Calls the program's own MicLibX64 import; returns the arguments as it left them.</summary>
        private static object[] MicLib(string method, params object[] arguments)
        {
            // Reflection copies by-reference results back into this array, which is why the caller
            // reads them from it.
            typeof(VoiceSearch).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, arguments);
            return arguments;
        }

        private static float Boost(IntPtr mic)
        {
            // Index 1 is the float slot that GetMicBoost fills; the 0f only gives that slot its
            // type.
            return (float)MicLib("GetMicBoost", mic, 0f)[1];
        }

        private static T Get<T>(VoiceSearch target, string field)
        {
            // An unknown field name makes GetField return null and this line throw; a field whose
            // type differs from T fails the cast.
            return (T)typeof(VoiceSearch).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
