/*
 * Start and limit levels for music, microphone and effect volume.
 */
namespace norviNo
{
    public enum lmVolumeType
    {
        MusicStart,
        MusicLimit,
        MICStart,
        MICLimit,
        EffectStart,
        EffectLimit
    }
}
