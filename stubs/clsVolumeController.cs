// Stand-in for clsVolumeController, the older systems' mixer control. It sets the same
// stand-in output device as InsVolumeLib.
namespace CountDownPC
{
    public class clsVolumeController
    {
        public void Set_VolumeControl(int aVolume, bool aMute)
        {
            InsVolumeLib.AudioEndpointVolume endpoint = new InsVolumeLib.MMDeviceEnumerator()
                .GetDefaultAudioEndpoint(InsVolumeLib.EDataFlow.eRender, InsVolumeLib.ERole.eMultimedia).AudioEndpointVolume;
            endpoint.MasterVolumeLevelScalar = aVolume / 100F;
            endpoint.Mute = aMute;
        }
    }
}
