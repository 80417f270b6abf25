/*
 * Switches background music in response to the shared static progress value, which other scripts
 * set to odd numbers. Update checks it every frame, acts on the odd value and then moves it to the
 * next even number, so each request runs only once. Even values leave the music alone.
 */
using UnityEngine;

public class bgm_manager : MonoBehaviour
{
    public AudioClip bgm1;
    public AudioClip bgm2;
    public AudioClip bgm3;
    public AudioClip bgm4;
    public AudioClip bgm5;
    public AudioClip bgm6;
    public AudioClip bgm7;
    /// <summary>
    /// Static, so every instance shares it and it keeps its value across scene loads.
    /// </summary>
    public static int progress = 0;
    public AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //チュートリアル
        if (progress == 1)
        {
            // The tutorial step is split in two: 1 swaps the clip while the music is stopped, and
            // playback waits until something sets 3.
            audioSource.Stop();
            audioSource.clip = bgm2;
            progress = 2;
        }
        else if (progress == 3)
        {
            audioSource.Play();
            progress = 4;
        }

        //シナリオ
        else if (progress == 5)
        {
            // progress stays at 5, so this repeats every frame until 7 is set, which then starts
            // bgm1.
            audioSource.Stop();
            audioSource.clip = bgm1;
        }
        else if (progress == 7)
        {
            audioSource.Play();
            progress = 8;
        }

        //１stエピソード
        else if (progress == 9)
        {
            audioSource.clip = bgm3;
            audioSource.Play();
            progress = 10;
        }

        //２ndエピソード
        else if (progress == 11)
        {
            audioSource.clip = bgm4;
            audioSource.Play();
            progress = 12;
        }

        else if (progress == 13)
        {
            audioSource.clip = bgm5;
            audioSource.Play();
            progress = 14;
        }

        //４thエピソード
        else if (progress == 15)
        {
            audioSource.clip = bgm6;
            audioSource.Play();
            progress = 16;
        }

        //５thエピソード
        else if (progress == 17)
        {
            audioSource.clip = bgm7;
            audioSource.Play();
            progress = 18;
        }

        //エンディング
        else if (progress == 19)
        {
            audioSource.clip = bgm1;
            audioSource.Play();
            progress = 20;
        }
    }
}
