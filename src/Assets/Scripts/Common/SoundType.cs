/// <summary>
/// Names the sound kinds that SoundManager maps to audio clips.
/// </summary>
public enum SoundType
{
    Crunch,
    Fork,
    Burp
}
