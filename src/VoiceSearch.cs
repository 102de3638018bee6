/*
 * Records a short clip from the microphone, turns it into FLAC and posts it to Google's speech
 * recognition service. The returned phrases are listed, and clicking one opens a Google web, maps
 * or video search for it in the default browser. A language code read from two INI files chooses
 * the recognition and search URLs. RecBtn or MiniRECBtn starts MCI recording and two timers,
 * RecTimer_Tick saves and encodes the clip and calls GoogleVoiceIdentify, and that fills
 * SearchItem for SearchItem_Click. The constructor raises the microphone boost and volume, and
 * they are restored when the application exits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.VisualBasic.Devices;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using System.Web;
using System.Threading;
using System.Net;
using System.Linq;
using System.Text;

namespace VoiceSearch
{
    /// <summary>
    /// Borderless form that keeps all its state in fields. Every handler runs on the UI thread
    /// except MsgBox, so saving, encoding and uploading a clip happen one after another inside
    /// RecTimer_Tick.
    /// </summary>
    public class VoiceSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Window message that KillMessageBox posts to shut the box opened by MsgBox.
        /// </summary>
        public const int WM_CLOSE = 0x10;//Message : Close Window
        /// <summary>
        /// Set on a left-button MouseDown and added to the screen cursor position in MouseMove.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// True only between a left-button press and its release; MouseMove moves the form only
        /// while it is set.
        /// </summary>
        private bool isMouseDown = false;//用来判别是那种状态

        //MIC Boost++
        private IntPtr m_pNativeObject = IntPtr.Zero;


        //read ini
        public string path;

        //get MIC info
        CoreAudioApi.MMDevice MicDevice;
        CoreAudioApi.MMDeviceCollection MicDeviceCollection;
        /// <summary>
        /// Endpoint volume at startup as a whole percent, truncated: a scalar of 0.735 is stored as
        /// 73 and restored as 0.73.
        /// </summary>
        int OriginalMICvolume;
       
      

        /// <summary>
        /// Boost level read before the constructor sets it to 10; Application_ApplicationExit
        /// writes it back.
        /// </summary>
        private float OriMICBoostFlevel;
        private IContainer components;
        private Button RecBtn;
        private System.Windows.Forms.Timer RecTimer;
        private Button MiniRECBtn;
        private ProgressBar RecPrograssBar;
        private Button WebBtn;
        private Button MapBtn;
        private Button VideoBtn;
        private System.Windows.Forms.Timer ProgressTimer;
        private Panel InformationPanel;
        private Label label1;
        private System.Windows.Forms.Timer MsgKillTimer;
        private PictureBox CancelBtn;
        private PictureBox MinimizeBtn;
        private Panel GBTlogoPanel;
        private Label GBTlogo;
        private Label GBTlogo2;
        private Panel ResearchItemPanel;
        public ListBox SearchItem;
        private Label label2;
        /// <summary>
        /// Prefix that SearchItem_Click appends the encoded phrase to. It keeps this initializer
        /// value when no language code matches, and the Web, Maps and Video buttons overwrite it.
        /// </summary>
        private string GoogleHostUrl = "http://www.google.com.tw/search?hl=zh-TW&q=";
        /// <summary>
        /// Chosen in the constructor, with the OEM value taking precedence. It is compared
        /// case-sensitively against uppercase codes, so "en" matches no branch, and it stays empty
        /// when neither INI file supplies a value.
        /// </summary>
        public string GooglePreferLanguage = ""; //google language setting 
        public string ProgramGooglePreferLanguage = "";
        public string OEMGooglePreferLanguage = "";

        /// <summary>
        /// Used with the alias recsound, which the record buttons open and RecTimer_Tick saves and
        /// closes.
        /// </summary>
        [DllImport("winmm.dll", SetLastError = true)]
        static extern int mciSendString(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);

        /// <summary>
        /// Passing null as the class name matches windows of any class, so KillMessageBox finds the
        /// box by its title alone.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// PostMessage queues the message without waiting, so KillMessageBox returns at once while
        /// the box on the other thread closes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int PostMessage(System.IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies at most size-1 characters plus a terminator into retVal, and falls back to def
        /// when the section, key or file is missing.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        /*****************************************************/
        /* MIC Boost++ API                                   */
        /*****************************************************/
        [DllImport("MicLibX64.dll")]
        static extern IntPtr CreateInstance();

        /// <summary>
        /// Releases the handle made by CreateInstance; its only call is in the exit handler.
        /// </summary>
        [DllImport("MicLibX64.dll")]
        static extern void DisposeInstance(IntPtr pMicInstance);

        [DllImport("MicLibX64.dll")]
        static extern void GetMicBoost(IntPtr pMicInstance, ref float flevel);

        /// <summary>
        /// The constructor sets 10 through this, and the exit handler sets back the saved level.
        /// </summary>
        [DllImport("MicLibX64.dll")]
        static extern void SetMicBoost(IntPtr pMicInstance, float flevel);

        /*******************************************************/

        public void IniFile(String INIPath)
        {
            // Every later InIReadValue and InIWriteValue call uses this path, so the most recent
            // IniFile call decides which file is touched.
            path = INIPath;
        }
        /// <summary>
        /// Writes to whichever file the last IniFile call selected.
        /// </summary>
        public void InIWriteValue(String Section, String Key, String Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
        /// <summary>
        /// Reads LANGUAGE from settings.ini in the current working directory, which can differ from
        /// the executable's folder, and leaves path pointing at that file.
        /// </summary>
        public String DetectLanguageSettings()
        {

            string CurrFolder = Directory.GetCurrentDirectory();
            IniFile(CurrFolder + "\\settings.ini");

            return InIReadValue("VOICESEARCH", "LANGUAGE");
        }

        /// <summary>
        /// Reads the same key from the fixed OEM location; a missing file or key gives an empty
        /// string.
        /// </summary>
        public String DetectOEMLanguageSettings()
        {

            IniFile("c:\\\\OEMLOGO\\settings.ini");

            return InIReadValue("VOICESEARCH", "LANGUAGE");
        }



        /// <summary>
        /// Returns an empty string when the key or file is missing, because the default passed is
        /// empty. The 255-character buffer cuts values to 254 characters.
        /// </summary>
        public string InIReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }




        /// <summary>
        /// Picks the language and URLs, then changes the microphone boost and volume and hooks
        /// their restore to application exit. It runs before Load, so the single-instance check
        /// comes after these changes.
        /// </summary>
        public VoiceSearch()
        {
            //
            // Windows Form 設計工具檔支援所需的
            //
            InitializeComponent();
            // Kept for the end of the constructor, where it supplies the default capture device.
            CoreAudioApi.MMDeviceEnumerator enumerator = new CoreAudioApi.MMDeviceEnumerator();  //get all MIC Device Info

            // The OEM file is read first and the program file second, so path is left at the
            // program's settings.ini afterwards.
            OEMGooglePreferLanguage = DetectOEMLanguageSettings();
            ProgramGooglePreferLanguage = DetectLanguageSettings();
           
            //Google_lang
            if (OEMGooglePreferLanguage != "")
            {
                // A non-empty OEM value wins; the program setting is used only when the OEM one is
                // empty.
                GooglePreferLanguage = OEMGooglePreferLanguage;
            }
            else
            {
                if (ProgramGooglePreferLanguage != "")
                {
                    GooglePreferLanguage = ProgramGooglePreferLanguage;
                }
            }
              

            // Selects the web search prefix. For example, "JA" sets the Japanese interface, while
            // an empty or unlisted code keeps the zh-TW default from the field initializer.
            if (GooglePreferLanguage == "EN")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=EN-US&q=";
            }
            else if (GooglePreferLanguage == "TW")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=zh-TW&q=";
            }
            else if (GooglePreferLanguage == "KO")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=KO&q=";
            }
            else if (GooglePreferLanguage == "FR")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=FR&q=";
            }
            else if (GooglePreferLanguage == "CN")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=zh-CN&q=";
            }
           else if (GooglePreferLanguage == "ES")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=es&q=";
            }
           else if (GooglePreferLanguage == "PT")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=pt-PT&q=";
            }
           else if (GooglePreferLanguage == "RU")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ru&q=";
            }
           else if (GooglePreferLanguage == "TR")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=tr&q=";
            }
           else if (GooglePreferLanguage == "JA")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ja&q=";
            }
           else if (GooglePreferLanguage == "DE")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=de&q=";
            }
           else if (GooglePreferLanguage == "NO")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=no&q=";
            }
           else if (GooglePreferLanguage == "DA")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=da&q=";
            }
           else if (GooglePreferLanguage == "FI")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=fi&q=";
            }
           else if (GooglePreferLanguage == "SV")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=sv&q=";
            }
           else if (GooglePreferLanguage == "NL")
            {
                GoogleHostUrl = "http://www.google.nl/search?hl=nl&q=";
            }

            //Mic Boost ++
            m_pNativeObject = CreateInstance();
            // The current level must be saved before the next call changes it, or the exit handler
            // would restore 10.
            GetMicBoost(m_pNativeObject, ref OriMICBoostFlevel);
            // The boost stays at 10 for the whole time the program runs, not only while recording.
            SetMicBoost(m_pNativeObject, 10f);

            // Default capture endpoint for the multimedia role; its volume is raised below and
            // restored on exit.
            MicDevice = enumerator.GetDefaultAudioEndpoint(CoreAudioApi.EDataFlow.eCapture, CoreAudioApi.ERole.eMultimedia);// get default device
            MicDeviceCollection = enumerator.EnumerateAudioEndPoints(CoreAudioApi.EDataFlow.eCapture, CoreAudioApi.EDeviceState.Active); // get avaiable mic list
            // The scalar runs from 0 to 1, so 0.5 is stored as 50.
            OriginalMICvolume = (int)(MicDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            // 1f is full scale, the highest value the scalar takes.
            MicDevice.AudioEndpointVolume.MasterVolumeLevelScalar = 1f;
            // Hooking ApplicationExit covers closing through CancelBtn, which calls
            // Application.Exit.
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

        }

        /// <summary>
        /// Puts the mic boost and the endpoint volume back to the levels saved in the constructor.
        /// </summary>
        void Application_ApplicationExit(object sender, EventArgs e)
        {
            MicDevice.AudioEndpointVolume.MasterVolumeLevelScalar = OriginalMICvolume / 100f;//recovoer original volume
            SetMicBoost(m_pNativeObject, OriMICBoostFlevel);
            DisposeInstance(m_pNativeObject);

        }

        /// <summary>
        /// Counts running processes named like this executable's file. More than one means another
        /// copy is already open, so this one ends at once.
        /// </summary>
        private void VoiceSearch_Load(object sender, EventArgs e)
        {

            //prevent run multi-instance
            if (System.Diagnostics.Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Count() > 1)
            {

                Environment.Exit(0);
                return;
            }

            // Highlights Web to match the web search prefix the constructor set.
            WebBtn.BackColor = Color.Silver;
            MapBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            VideoBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            // Click is hooked here rather than in InitializeComponent; it is what turns a chosen
            // phrase into a search.
            SearchItem.Click += new EventHandler(SearchItem_Click);
        }



        private void VoiceSearch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                // The offset is the negative of the grab point, as the form has no border or
                // caption; MouseMove adds it to the screen cursor. Grabbing at (10,5) gives
                // (-10,-5). A cursor at (500,300) then puts the form at (490,295).
                mouseOffset = new Point(-e.X, -e.Y);
                this.isMouseDown = true;
            }
        }
        /// <summary>
        /// Keeps the grab point under the cursor by adding the offset stored in MouseDown to the
        /// screen position.
        /// </summary>
        private void VoiceSearch_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        /// <summary>
        /// Only the left button ends the drag, mirroring MouseDown.
        /// </summary>
        private void VoiceSearch_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }


        /// <summary>
        /// Hides and clears the previous phrases so GoogleVoiceIdentify fills an empty list.
        /// </summary>
        private void RecBtn_Click(object sender, EventArgs e)
        {
            ResearchItemPanel.Visible = false;
            SearchItem.Items.Clear();
            
            // RecBtn and MiniRECBtn both start this same sequence on the shared recsound alias,
            // which only RecTimer_Tick closes.
            mciSendString("open new Type waveaudio Alias recsound", "", 0, 0);
            // The 44100 Hz rate here must match the rate named in the Content-Type header set in
            // GoogleVoiceIdentify.
            mciSendString("set recsound format tag pcm bitspersample 16 channels 2 samplespersec 44100", "", 0, 0);//10s =>150kb
            mciSendString("record recsound", "", 0, 0);
            label1.Text = "Listening....";
            InformationPanel.Visible = true;
            // Starts at 1 so ProgressTimer reaches Maximum 3 after two one-second ticks.
            RecPrograssBar.Value = 1;
            // RecTimer fires after 3500 ms and stops the recording, so each clip is about 3.5
            // seconds long.
            RecTimer.Enabled = true;
            ProgressTimer.Enabled = true;
        }

        private void RecTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer one-shot, so each record click processes exactly one
            // clip.
            RecTimer.Enabled = false;

            // The same name in the user's Templates folder is used on every run, so each recording
            // replaces the previous one.
            string filepath = System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\record.wav";
            // The quotes keep a path containing spaces as a single MCI argument.
            mciSendString("save recsound \"" + filepath + "\"", "", 0, 0);

            // Closing releases the recsound alias so the next record click can open it again.
            mciSendString("close recsound ", "", 0, 0);
            //stop sound
            Microsoft.VisualBasic.Devices.Computer compute = new Microsoft.VisualBasic.Devices.Computer();
            compute.Audio.Stop();

            //convert recored to flac
            ProcessStartInfo proInfo = new System.Diagnostics.ProcessStartInfo();
            proInfo.FileName = "flac.exe";
            proInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            proInfo.Arguments = " -f \"" + filepath + "\"";
            // The UI thread waits for the encoder, so record.flac is complete before
            // GoogleVoiceIdentify reads it. -f lets flac.exe overwrite the record.flac left by
            // the previous run.
            Process.Start(proInfo).WaitForExit();

            label1.Text = "Thinking...";

            // flac.exe writes its output next to the input with a .flac extension, which is the
            // name built here.
            string audiofile = System.Environment.GetFolderPath(Environment.SpecialFolder.Templates) + "\\record.flac";

            // Runs on the UI thread, so the form does not respond until the reply arrives or the
            // request fails.
            GoogleVoiceIdentify(audiofile);
        }
        //messasgeBox
        private void MsgBox()
        {

            // The title "Message" is what KillMessageBox looks for; changing one means changing
            // the other.
            MessageBox.Show("Please try that again...", "Message");

        }
        /// <summary>
        /// Posts the FLAC file to the recognition URL for the current language and reads the JSON
        /// reply. It lists every hypothesis in SearchItem, or shows a timed message when there is
        /// none. Only WebException is caught, and that case shows "Network unavailable".
        /// </summary>
        private void GoogleVoiceIdentify(String audiofile)
        {
            // Default used when the language code matches none of the branches below.
            string GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=zh-TW&maxresults=6&pfilter=2";

            if (GooglePreferLanguage == "EN")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=EN-US&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "TW")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=zh-TW&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "KO")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=KO&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "FR")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=FR&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "CN")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=zh-CN&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "ES")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=es&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "PT")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=pt-PT&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "RU")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=ru-RU&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "TR")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=tr&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "JA")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=ja-jp&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "DE")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=de-de&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "NO")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=no-NO&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "DA")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=en-US&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "FI")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=en-us&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "SV")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=en-us&maxresults=6&pfilter=2";
            }
            else if (GooglePreferLanguage == "NL")
            {
                GoogleSpeechURL = "http://www.google.com/speech-api/v1/recognize?xjerr=1&client=chromium&lang=en-us&maxresults=6&pfilter=2";
            }

            // This URL depends only on GooglePreferLanguage; the Web, Maps and Video buttons do
            // not change it.
            HttpWebRequest GooglewebRequest = (HttpWebRequest)WebRequest.Create(GoogleSpeechURL);

            GooglewebRequest.KeepAlive = true;
            GooglewebRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/535.7 (KHTML, like Gecko) Chrome/16.0.912.63 Safari/535.7";
            GooglewebRequest.ProtocolVersion = System.Net.HttpVersion.Version11;
            GooglewebRequest.Method = "POST";

            // The rate in this header matches the 44100 Hz the recording was made at.
            GooglewebRequest.ContentType = "audio/x-flac; rate=44100";

            // The whole file is read into memory, because ContentLength has to be set before the
            // body is written.
            System.IO.FileStream fs = new System.IO.FileStream(audiofile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            Byte[] b = new Byte[fs.Length];

            fs.Read(b, 0, System.Convert.ToInt32(fs.Length));
            GooglewebRequest.ContentLength = fs.Length;

            try
            {
                // GetRequestStream and GetResponse are the calls that raise WebException, for a
                // failed connection or a non-success HTTP status.
                Stream reqStream = GooglewebRequest.GetRequestStream();

                reqStream.Write(b, 0, System.Convert.ToInt32(fs.Length));
                reqStream.Close();
                fs.Close();// close FLAC file

                HttpWebResponse webResponse = (HttpWebResponse)GooglewebRequest.GetResponse();

                StreamReader sr = new StreamReader(webResponse.GetResponseStream());
                string strResponse = sr.ReadToEnd();
                webResponse.Close();



                // JavaScriptSerializer fills JSONGoogle by matching JSON keys to property names,
                // so the property names must match the reply's keys.
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                JSONGoogle data = serializer.Deserialize<JSONGoogle>(strResponse);
                // A reply with an empty hypotheses array takes the else branch.
                int count = data.hypotheses.Length;
                if (count != 0)
                {
                    // Each hypothesis becomes one list row, in the order the reply gives them.
                    for (int i = 0; i < count; i++)
                    {
                        SearchItem.Items.Add(data.hypotheses[i].utterance);
                    }
                    // Swaps the large record button for the result list; SearchItem_Click brings
                    // the button back.
                    InformationPanel.Visible = false;
                    ResearchItemPanel.Visible = true;
                    RecBtn.Visible = false;
                }
                else
                {

                    //Show "Can't find result"
                    Thread messgeThread = new Thread(new ThreadStart(MsgBox));
                    // MessageBox.Show blocks the thread that calls it, so it runs on its own
                    // thread. That leaves the UI thread free for MsgKillTimer to close the box
                    // after 2 seconds.
                    messgeThread.Start();
                    MsgKillTimer.Enabled = true;


                }
            }
            catch (WebException)
            {
                // Closing again is harmless when the try block already closed the file.
                fs.Close();
                // Drops to 18 pt from the designer's 24 pt; MsgKillTimer_Tick puts 24 pt back when
                // it hides the panel.
                label1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                label1.Text = "Network unavailable";
                MsgKillTimer.Enabled = true;
            }
        }


        //Kill MessageBox
        private void KillMessageBox()
        {
            // Finds a top-level window whose title is exactly "Message".
            IntPtr vHandle = FindWindow(null, "Message");
            // If the box was already dismissed, nothing is posted.
            if (vHandle != IntPtr.Zero)
            {
                PostMessage(vHandle, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);

            }
        }



        //啟始錄音
        private void MiniRECBtn_Click(object sender, EventArgs e)
        {
            // Same steps as RecBtn_Click, so either button starts the identical recording flow.
            ResearchItemPanel.Visible = false;
            SearchItem.Items.Clear();
            
            mciSendString("open new Type waveaudio Alias recsound", "", 0, 0);
            mciSendString("set recsound format tag pcm bitspersample 16 channels 2 samplespersec 44100", "", 0, 0);//10s =>150kb
            mciSendString("record recsound", "", 0, 0);
            label1.Text = "Listening....";
            InformationPanel.Visible = true;
            RecPrograssBar.Value = 1;
            RecTimer.Enabled = true;
            ProgressTimer.Enabled = true;
        }

        /// <summary>
        /// Advances the bar once per second and switches to "Thinking..." when it hits Maximum.
        /// Starting at 1 with Maximum 3, it reads 2 at 1 s and 3 at 2 s. At 3 s it shows
        /// "Thinking...", resets to 0 and stops, half a second before RecTimer fires.
        /// </summary>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            int a = RecPrograssBar.Value;
            if (a < RecPrograssBar.Maximum)
            {
                RecPrograssBar.Value = a + 1;
            }
            else
            {
                label1.Text = "Thinking...";
                ProgressTimer.Enabled = false;
                RecPrograssBar.Value = 0;
            }
        }

        /// <summary>
        /// Builds the search URL from the clicked phrase and the current GoogleHostUrl, opens it,
        /// and resets the form to its record state.
        /// </summary>
        private void SearchItem_Click(object sender, EventArgs e)
        {
            // -1 means no row is selected, so nothing opens.
            if (SearchItem.SelectedIndex != -1)
            {
                string HyperLink = SearchItem.SelectedItem.ToString();
                // UrlEncode turns spaces into + and non-ASCII text into UTF-8 %XX escapes; for
                // example, "taipei 101" becomes taipei+101.
                HyperLink = HttpUtility.UrlEncode(HyperLink);
                string gurl = GoogleHostUrl + HyperLink + "&meta=&aq=f&oq=";
                Process googleurl = new Process();
                googleurl.EnableRaisingEvents = false;
                // A URL used as FileName is opened through the shell, which passes it to the
                // default browser.
                googleurl.StartInfo.FileName = gurl;
                googleurl.Start();
                // Dispose releases only this Process object; the browser keeps running.
                googleurl.Dispose();
                ResearchItemPanel.Visible = false;
                SearchItem.Items.Clear();
                RecBtn.Visible = true;

            }


        }

        /// <summary>
        /// One-shot: it disables itself, hides the status panel, restores the 24 pt label font and
        /// closes any open "Message" box. The no-result, network-failure and "Setup Complete."
        /// paths all rely on it.
        /// </summary>
        private void MsgKillTimer_Tick(object sender, EventArgs e)
        {
            MsgKillTimer.Enabled = false;
            InformationPanel.Visible = false;
            label1.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            KillMessageBox();
        }

        /// <summary>
        /// Switches searches to Google web search in the current language and highlights this
        /// button. With an empty or unlisted code no branch matches, and GoogleHostUrl keeps
        /// whatever the last setting left.
        /// </summary>
        private void WebBtn_Click(object sender, EventArgs e)
        {
            WebBtn.BackColor = Color.Silver;
            MapBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            VideoBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            if (GooglePreferLanguage == "EN")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=EN-US&q=";
            }
            else if (GooglePreferLanguage == "TW")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=zh-TW&q=";
            }
            else if (GooglePreferLanguage == "KO")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=KO&q=";
            }
            else if (GooglePreferLanguage == "FR")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=FR&q=";
            }
            else if (GooglePreferLanguage == "CN")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=zh-CN&q=";
            }
            else if (GooglePreferLanguage == "ES")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=es&q=";
            }
            else if (GooglePreferLanguage == "PT")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=pt-PT&q=";
            }
            else if (GooglePreferLanguage == "RU")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ru&q=";
            }
            else if (GooglePreferLanguage == "TR")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=tr&q=";
            }
            else if (GooglePreferLanguage == "JA")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ja&q=";
            }
            else if (GooglePreferLanguage == "DE")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=de&q=";
            }
            else if (GooglePreferLanguage == "NO")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=no&q=";
            }
            else if (GooglePreferLanguage == "DA")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=da&q=";
            }
            else if (GooglePreferLanguage == "FI")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=fi&q=";
            }
            else if (GooglePreferLanguage == "SV")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=sv&q=";
            }
            else if (GooglePreferLanguage == "NL")
            {
                GoogleHostUrl = "http://www.google.nl/search?hl=nl&q=";
            }
            // Hides the "Setup Complete." notice after 2 seconds through MsgKillTimer_Tick.
            MsgKillTimer.Enabled = true;

            label1.Text = "Setup Complete.";

            InformationPanel.Visible = true;

        }
        // Google Map
        private void MapBtn_Click(object sender, EventArgs e)
        {
            // Switches searches to Google Maps with the same language table as WebBtn_Click. An
            // unmatched code leaves GoogleHostUrl unchanged, and the notice is hidden after 2
            // seconds.
            MapBtn.BackColor = Color.Silver;
            VideoBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            WebBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            if (GooglePreferLanguage == "EN")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=EN-US&q=";
            }
            else if (GooglePreferLanguage == "TW")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=zh-TW&q=";
            }
            else if (GooglePreferLanguage == "KO")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=KO&q=";
            }
            else if (GooglePreferLanguage == "FR")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=FR&q=";
            }
            else if (GooglePreferLanguage == "CN")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=zh-CN&q=";
            }
            else if (GooglePreferLanguage == "ES")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=es&q=";
            }
            else if (GooglePreferLanguage == "PT")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=pt-PT&q=";
            }
            else if (GooglePreferLanguage == "RU")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=ru&q=";
            }
            else if (GooglePreferLanguage == "TR")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=tr&q=";
            }
            else if (GooglePreferLanguage == "JA")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=ja&q=";
            }
            else if (GooglePreferLanguage == "DE")
            {
                GoogleHostUrl = "http://maps.google.com/maps?hl=de&q=";
            }
            else if (GooglePreferLanguage == "NO")
            {
                GoogleHostUrl = "http://www.google.com/maps?hl=no&q=";
            }
            else if (GooglePreferLanguage == "DA")
            {
                GoogleHostUrl = "http://www.google.com/maps?hl=da&q=";
            }
            else if (GooglePreferLanguage == "FI")
            {
                GoogleHostUrl = "http://www.google.com/maps?hl=fi&q=";
            }
            else if (GooglePreferLanguage == "SV")
            {
                GoogleHostUrl = "http://www.google.com/maps?hl=sv&q=";
            }
            else if (GooglePreferLanguage == "NL")
            {
                GoogleHostUrl = "http://www.google.nl/maps?hl=nl&q=";
            }
            MsgKillTimer.Enabled = true;
            label1.Text = "Setup Complete.";
            InformationPanel.Visible = true;
        }
        // Google video
        private void VideoBtn_Click(object sender, EventArgs e)
        {
            // Switches searches to Google video results with the same language table. An unmatched
            // code leaves GoogleHostUrl unchanged.
            VideoBtn.BackColor = Color.Silver;
            MapBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            WebBtn.BackColor = Color.FromKnownColor(KnownColor.Control);
            if (GooglePreferLanguage == "EN")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=en-US&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "TW")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=zh-TW&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "KO")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ko&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "FR")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=fr&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "CN")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=zh-CN&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "ES")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=es&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "PT")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=pt-PT&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "RU")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ru&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "TR")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=tr&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "JA")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=ja&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "DE")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=de&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "NO")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=no&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "DA")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=da&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "FI")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=fi&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "SV")
            {
                GoogleHostUrl = "http://www.google.com/search?hl=sv&tbm=vid&q=";
            }
            else if (GooglePreferLanguage == "NL")
            {
                GoogleHostUrl = "http://www.google.nl/search?hl=nl&tbm=vid&q=";
            }
            MsgKillTimer.Enabled = true;

            label1.Text = "Setup Complete.";
            InformationPanel.Visible = true;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Application.Exit raises ApplicationExit, which restores the microphone boost and
            // volume.
            Application.Exit();
        }

        /// <summary>
        /// Shape of the recognition reply; GoogleVoiceIdentify reads only hypotheses.
        /// </summary>
        [DataContract]
        class JSONGoogle
        {
            [DataMember(Order = 0)]
            public string status { get; set; }
            [DataMember(Order = 1)]
            public string id { get; set; }
            [DataMember(Order = 2)]
            public hypotheses[] hypotheses { get; set; }
        }
        /// <summary>
        /// One candidate transcription. utterance is the text shown in SearchItem, and confidence
        /// is kept as a string and not displayed.
        /// </summary>
        [DataContract]
        class hypotheses
        {
            [DataMember(Order = 0)]
            public string utterance { get; set; }
            [DataMember(Order = 1)]
            public string confidence { get; set; }
        }

        private void MinimizeBtn_Click(object sender, EventArgs e)
        {
            // Needed because the form has no border and so no caption buttons.
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;


        }

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the three timers, so disposing it also disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoiceSearch));
            this.RecTimer = new System.Windows.Forms.Timer(this.components);
            this.RecPrograssBar = new System.Windows.Forms.ProgressBar();
            this.WebBtn = new System.Windows.Forms.Button();
            this.MapBtn = new System.Windows.Forms.Button();
            this.VideoBtn = new System.Windows.Forms.Button();
            this.ProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.InformationPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.MsgKillTimer = new System.Windows.Forms.Timer(this.components);
            this.GBTlogoPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.GBTlogo2 = new System.Windows.Forms.Label();
            this.GBTlogo = new System.Windows.Forms.Label();
            this.ResearchItemPanel = new System.Windows.Forms.Panel();
            this.SearchItem = new System.Windows.Forms.ListBox();
            this.MinimizeBtn = new System.Windows.Forms.PictureBox();
            this.CancelBtn = new System.Windows.Forms.PictureBox();
            this.MiniRECBtn = new System.Windows.Forms.Button();
            this.RecBtn = new System.Windows.Forms.Button();
            this.InformationPanel.SuspendLayout();
            this.GBTlogoPanel.SuspendLayout();
            this.ResearchItemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // RecTimer
            // 
            this.RecTimer.Interval = 3500;
            this.RecTimer.Tick += new System.EventHandler(this.RecTimer_Tick);
            // 
            // RecPrograssBar
            // 
            this.RecPrograssBar.Location = new System.Drawing.Point(70, 344);
            this.RecPrograssBar.MarqueeAnimationSpeed = 200;
            this.RecPrograssBar.Maximum = 3;
            this.RecPrograssBar.Name = "RecPrograssBar";
            this.RecPrograssBar.Size = new System.Drawing.Size(194, 66);
            this.RecPrograssBar.Step = 1;
            this.RecPrograssBar.TabIndex = 2;
            // 
            // WebBtn
            // 
            this.WebBtn.BackColor = System.Drawing.SystemColors.Control;
            this.WebBtn.Font = new System.Drawing.Font("Tahoma", 12F);
            this.WebBtn.Location = new System.Drawing.Point(-1, 44);
            this.WebBtn.Name = "WebBtn";
            this.WebBtn.Size = new System.Drawing.Size(88, 75);
            this.WebBtn.TabIndex = 3;
            this.WebBtn.Text = "Web";
            this.WebBtn.UseVisualStyleBackColor = false;
            this.WebBtn.Click += new System.EventHandler(this.WebBtn_Click);
            // 
            // MapBtn
            // 
            this.MapBtn.BackColor = System.Drawing.SystemColors.Control;
            this.MapBtn.Font = new System.Drawing.Font("Tahoma", 12F);
            this.MapBtn.Location = new System.Drawing.Point(87, 44);
            this.MapBtn.Name = "MapBtn";
            this.MapBtn.Size = new System.Drawing.Size(88, 75);
            this.MapBtn.TabIndex = 4;
            this.MapBtn.Text = "Maps";
            this.MapBtn.UseVisualStyleBackColor = false;
            this.MapBtn.Click += new System.EventHandler(this.MapBtn_Click);
            // 
            // VideoBtn
            // 
            this.VideoBtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VideoBtn.Location = new System.Drawing.Point(175, 44);
            this.VideoBtn.Name = "VideoBtn";
            this.VideoBtn.Size = new System.Drawing.Size(88, 75);
            this.VideoBtn.TabIndex = 5;
            this.VideoBtn.Text = "Video";
            this.VideoBtn.UseVisualStyleBackColor = false;
            this.VideoBtn.Click += new System.EventHandler(this.VideoBtn_Click);
            // 
            // ProgressTimer
            // 
            this.ProgressTimer.Interval = 1000;
            this.ProgressTimer.Tick += new System.EventHandler(this.ProgressTimer_Tick);
            // 
            // InformationPanel
            // 
            this.InformationPanel.Controls.Add(this.label1);
            this.InformationPanel.Location = new System.Drawing.Point(8, 203);
            this.InformationPanel.Name = "InformationPanel";
            this.InformationPanel.Size = new System.Drawing.Size(248, 64);
            this.InformationPanel.TabIndex = 6;
            this.InformationPanel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 39);
            this.label1.TabIndex = 0;
            this.label1.Text = "Listening....";
            // 
            // MsgKillTimer
            // 
            this.MsgKillTimer.Interval = 2000;
            this.MsgKillTimer.Tick += new System.EventHandler(this.MsgKillTimer_Tick);
            // 
            // GBTlogoPanel
            // 
            this.GBTlogoPanel.BackColor = System.Drawing.Color.Black;
            this.GBTlogoPanel.Controls.Add(this.label2);
            this.GBTlogoPanel.Controls.Add(this.GBTlogo2);
            this.GBTlogoPanel.Controls.Add(this.GBTlogo);
            this.GBTlogoPanel.Location = new System.Drawing.Point(1, -1);
            this.GBTlogoPanel.Name = "GBTlogoPanel";
            this.GBTlogoPanel.Size = new System.Drawing.Size(260, 45);
            this.GBTlogoPanel.TabIndex = 9;
            this.GBTlogoPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseDown);
            this.GBTlogoPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseMove);
            this.GBTlogoPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 6F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(142, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 10);
            this.label2.TabIndex = 2;
            this.label2.Text = "v2.6";
            // 
            // GBTlogo2
            // 
            this.GBTlogo2.AutoSize = true;
            this.GBTlogo2.Font = new System.Drawing.Font("Verdana", 10F);
            this.GBTlogo2.ForeColor = System.Drawing.Color.White;
            this.GBTlogo2.Location = new System.Drawing.Point(49, 26);
            this.GBTlogo2.Name = "GBTlogo2";
            this.GBTlogo2.Size = new System.Drawing.Size(97, 17);
            this.GBTlogo2.TabIndex = 1;
            this.GBTlogo2.Text = "Voice Search";
            this.GBTlogo2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseDown);
            this.GBTlogo2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseMove);
            this.GBTlogo2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseUp);
            // 
            // GBTlogo
            // 
            this.GBTlogo.AutoSize = true;
            this.GBTlogo.Font = new System.Drawing.Font("Verdana", 14F);
            this.GBTlogo.ForeColor = System.Drawing.Color.White;
            this.GBTlogo.Location = new System.Drawing.Point(0, 2);
            this.GBTlogo.Name = "GBTlogo";
            this.GBTlogo.Size = new System.Drawing.Size(110, 23);
            this.GBTlogo.TabIndex = 0;
            this.GBTlogo.Text = "NORRANO";
            this.GBTlogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseDown);
            this.GBTlogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseMove);
            this.GBTlogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseUp);
            // 
            // ResearchItemPanel
            // 
            this.ResearchItemPanel.Controls.Add(this.SearchItem);
            this.ResearchItemPanel.Location = new System.Drawing.Point(0, 109);
            this.ResearchItemPanel.Name = "ResearchItemPanel";
            this.ResearchItemPanel.Size = new System.Drawing.Size(264, 226);
            this.ResearchItemPanel.TabIndex = 10;
            this.ResearchItemPanel.Visible = false;
            // 
            // SearchItem
            // 
            this.SearchItem.Font = new System.Drawing.Font("Tahoma", 26F, System.Drawing.FontStyle.Bold);
            this.SearchItem.FormattingEnabled = true;
            this.SearchItem.HorizontalScrollbar = true;
            this.SearchItem.ItemHeight = 42;
            this.SearchItem.Location = new System.Drawing.Point(0, 15);
            this.SearchItem.Name = "SearchItem";
            this.SearchItem.ScrollAlwaysVisible = true;
            this.SearchItem.Size = new System.Drawing.Size(264, 214);
            this.SearchItem.TabIndex = 1;
            // 
            // MinimizeBtn
            // 
            this.MinimizeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MinimizeBtn.BackgroundImage")));
            this.MinimizeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MinimizeBtn.Location = new System.Drawing.Point(165, -1);
            this.MinimizeBtn.Name = "MinimizeBtn";
            this.MinimizeBtn.Size = new System.Drawing.Size(44, 44);
            this.MinimizeBtn.TabIndex = 8;
            this.MinimizeBtn.TabStop = false;
            this.MinimizeBtn.Click += new System.EventHandler(this.MinimizeBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CancelBtn.BackgroundImage")));
            this.CancelBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelBtn.Location = new System.Drawing.Point(213, -1);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(44, 44);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.TabStop = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // MiniRECBtn
            // 
            this.MiniRECBtn.BackgroundImage = global::VoiceSearch.Properties.Resources.icon_mouth2;
            this.MiniRECBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MiniRECBtn.Location = new System.Drawing.Point(0, 344);
            this.MiniRECBtn.Name = "MiniRECBtn";
            this.MiniRECBtn.Size = new System.Drawing.Size(71, 66);
            this.MiniRECBtn.TabIndex = 1;
            this.MiniRECBtn.UseVisualStyleBackColor = true;
            this.MiniRECBtn.Click += new System.EventHandler(this.MiniRECBtn_Click);
            // 
            // RecBtn
            // 
            this.RecBtn.BackgroundImage = global::VoiceSearch.Properties.Resources.MICROPHONE;
            this.RecBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RecBtn.Location = new System.Drawing.Point(0, 119);
            this.RecBtn.Name = "RecBtn";
            this.RecBtn.Size = new System.Drawing.Size(264, 226);
            this.RecBtn.TabIndex = 0;
            this.RecBtn.UseVisualStyleBackColor = true;
            this.RecBtn.Click += new System.EventHandler(this.RecBtn_Click);
            // 
            // VoiceSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(263, 409);
            this.Controls.Add(this.InformationPanel);
            this.Controls.Add(this.MinimizeBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.VideoBtn);
            this.Controls.Add(this.MapBtn);
            this.Controls.Add(this.RecPrograssBar);
            this.Controls.Add(this.MiniRECBtn);
            this.Controls.Add(this.RecBtn);
            this.Controls.Add(this.GBTlogoPanel);
            this.Controls.Add(this.WebBtn);
            this.Controls.Add(this.ResearchItemPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VoiceSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VoiceSearch";
            this.Load += new System.EventHandler(this.VoiceSearch_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VoiceSearch_MouseUp);
            this.InformationPanel.ResumeLayout(false);
            this.InformationPanel.PerformLayout();
            this.GBTlogoPanel.ResumeLayout(false);
            this.GBTlogoPanel.PerformLayout();
            this.ResearchItemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelBtn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
