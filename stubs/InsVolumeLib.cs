// Stand-in for InsVolumeLib, the Windows audio endpoint API (a device). The default render
// device is a plain stand-in: it keeps its level and mute, and raises OnVolumeNotification
// when they change. Only the members that frm001_Main and clsVolumeController call.
namespace InsVolumeLib
{
    public enum EDataFlow { eRender, eCapture, eAll }

    public enum ERole { eConsole, eMultimedia, eCommunications }

    public delegate void AudioEndpointVolumeNotificationDelegate(AudioVolumeNotificationData data);

    public class AudioVolumeNotificationData
    {
        public AudioVolumeNotificationData(float masterVolume)
        {
            MasterVolume = masterVolume;
        }

        public float MasterVolume { get; private set; }
    }

    public class AudioEndpointVolume
    {
        private float level = 1.0F;
        private bool mute;

        public event AudioEndpointVolumeNotificationDelegate OnVolumeNotification;

        public float MasterVolumeLevelScalar
        {
            get { return level; }
            set { level = value; Notify(); }
        }

        public bool Mute
        {
            get { return mute; }
            set { mute = value; Notify(); }
        }

        private void Notify()
        {
            if (OnVolumeNotification != null)
            {
                OnVolumeNotification(new AudioVolumeNotificationData(level));
            }
        }
    }

    public class MMDevice
    {
        public AudioEndpointVolume AudioEndpointVolume { get; } = new AudioEndpointVolume();
    }

    public class MMDeviceEnumerator
    {
        private static readonly MMDevice defaultRender = new MMDevice();

        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return defaultRender;
        }
    }
}
