using UnityEngine;

/// <summary>
/// Listens to the microphone and measures how loud it is each frame. When a voice has been loud
/// enough for voiceTime seconds it sets IsRecording, which MikControl turns into a recording
/// that the pet plays back. MikControl clears the flags when it is done or stopped, and ends the
/// microphone, which Update starts again once listening is allowed.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioVisualizer : MonoBehaviour
{
    public static float Timer;
    public static bool Record_can;
    public static bool JacinaOk;
    public static bool IsRecording;

    public float sensitivity = 100;
    public float threshold = 1;
    public float voiceTime = 0.5f;

    private AudioSource aud;
    private float[] samples = new float[256];

    void Start()
    {
        aud = GetComponent<AudioSource>();
        aud.loop = true;
        aud.clip = Microphone.Start("Built-in Microphone", true, 1, 44100);
        aud.Play();
    }

    void Update()
    {
        // While the pet records or talks back, or the microphone is off, nothing is measured.
        if (MikControl.isSpeaking || !MikControl.MicControlIcon || MikControl.udarac)
            return;
        // MikControl ends the device on a lockout and after each recording; listening starts again.
        if (!MikControl.settingsOpen && !Microphone.IsRecording("Built-in Microphone"))
            Start();

        aud.GetOutputData(samples, 0);
        float sum = 0;
        foreach (float s in samples)
        {
            sum += Mathf.Abs(s);
        }

        JacinaOk = sum / samples.Length * sensitivity > threshold;
        Timer = JacinaOk ? Timer + Time.deltaTime : 0;

        if (Timer >= voiceTime)
        {
            Record_can = true;
            IsRecording = true;
        }
    }
}
