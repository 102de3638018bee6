// Stand-in for the CoreAudioApi library, the .NET wrapper of the Windows Core Audio (MMDevice)
// COM API, with only the members VoiceSearch calls. There is no audio endpoint here: the default
// capture device's master volume is kept in memory and each change is printed on stderr.
using System;

namespace CoreAudioApi
{
    public enum EDataFlow { eCapture = 1 }

    public enum ERole { eMultimedia = 1 }

    public enum EDeviceState { Active = 1 }

    public class AudioEndpointVolume
    {
        private float level = 0.5f;

        public float MasterVolumeLevelScalar
        {
            get { return level; }
            set
            {
                level = value;
                Console.Error.WriteLine("CoreAudioApi: capture volume set to " + value);
            }
        }
    }

    public class MMDevice
    {
        public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();
    }

    public class MMDeviceCollection
    {
    }

    public class MMDeviceEnumerator
    {
        private static readonly MMDevice DefaultCapture = new MMDevice();

        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return DefaultCapture;
        }

        public MMDeviceCollection EnumerateAudioEndPoints(EDataFlow dataFlow, EDeviceState stateMask)
        {
            return new MMDeviceCollection();
        }
    }
}
