namespace VoiceSearch.Properties {
    using System;

    /// <summary>
    ///   強型別資源類別，用於查詢當地語系化字串等。
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VoiceSearch.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap icon_mouth2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icon_mouth2")));
            }
        }

        internal static System.Drawing.Bitmap MICROPHONE {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("MICROPHONE")));
            }
        }
    }
}
