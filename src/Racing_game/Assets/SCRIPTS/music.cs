/*
 * Plays background music from one of three genre clip sets through the audio source audio1. Start
 * picks the first genre from the saved FAV_GENRE preference, and later switches come from the
 * styleMusic setter or from a radio selection polled in LateUpdate. Each switch stores the chosen
 * Clips in selClips and calls playMusic, which asks that set for its next clip. Every 20 frames
 * LateUpdate also starts the next clip near the end of the current one and sets the volume.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Clips { 
    private int i;

    public AudioClip[] clips;

    public AudioClip GetClip(bool random) {
        // In order, i steps up and wraps: with 3 clips, i = 2 gives 0. Because i starts at 0, the
        // first ordered call returns clips[1].
        i = random ? Random.Range(0, clips.Length) : (i < clips.Length - 1 ? i + 1 : 0);
        return clips[i];
    }
}

public class music : MonoBehaviour
{
	public static music MyMusic;
    public enum EStyleMusic
    {
        DNB,
        ELECTRO,
        ROCK
    }

    [SerializeField]
    private EStyleMusic _styleMusic;
    public float fadingMusic = 2;
    public bool randomClips = true;
	public AudioSource audio1;
   //private
    private bool selFirstAS = true;
    private float VOLUME;
    private Clips selClips;
    //public
    public Clips DNB_MUSIC;
    public Clips ELECTRO_MUSIC;
    public Clips ROCK_MUSIC;
    public Text SONG_NAME;

    /// <summary>
    /// Setting the same genre does nothing; a new genre switches the clip set and starts a clip at
    /// once.
    /// </summary>
    public EStyleMusic styleMusic {
        get {
            return _styleMusic;
        }
        set {
            if (_styleMusic == value)
                return;
            _styleMusic = value;
            switch (_styleMusic) {
                case EStyleMusic.DNB: 
                    playDNBMusics();
                    break;
                case EStyleMusic.ELECTRO: 
                    playELECTROMusics();
                    break;
                case EStyleMusic.ROCK: 
                    playROCKMusics();
                    break;
            }
        }
    }

    //private
    private void playMusic()
    {
        selFirstAS = !selFirstAS;
        // Both branches yield audio1.
        var curAS = (selFirstAS ? audio1 : audio1);
        curAS.clip = selClips.GetClip(randomClips);
        // Starting at volume 0 lets the LateUpdate ramp fade the clip in.
        curAS.volume = 0;
        curAS.Play();
        if (SONG_NAME != null)
        {
            SONG_NAME.text = curAS.clip.name;
        }
    }

    private void playDNBMusics()
    {
        selClips = DNB_MUSIC;
        playMusic();
    }

    private void playELECTROMusics()
    {
        selClips = ELECTRO_MUSIC;
        playMusic();
    }

    private void playROCKMusics()
    {
        selClips = ROCK_MUSIC;
        playMusic();
    }

    public void nextClip()
    {
        playMusic();
    }

	void LateUpdate()
	{
		// The checks below run only on every 20th frame.
		if(Time.frameCount % 20 == 0)
		{
            // A radio choice is acted on only during a free-mode ride, and the flag is cleared so
            // each choice switches music only once.
            if(RADIO_MANAGER.RADIO_STATION_SELECT && MENU_MANAGER.FREE_MODE_RIDE ) {
                if(RADIO_MANAGER.RADIO_STATION == 1) {
                    playDNBMusics();
                }
                if(RADIO_MANAGER.RADIO_STATION == 2) {
                    playELECTROMusics();
                }
                if(RADIO_MANAGER.RADIO_STATION == 3) {
                    playROCKMusics();
                }
                RADIO_MANAGER.RADIO_STATION_SELECT = false;
            }
            var curAS = (selFirstAS ? audio1 : audio1);
            try {
                // With fadingMusic = 2, a clip is replaced once 2 seconds or less remain.
                if (curAS.clip.length - curAS.time <= fadingMusic) {
                    playMusic();
                    curAS = (selFirstAS ? audio1 : audio1);
                }
            }
            catch {
                // If reading the clip throws, a new clip is started anyway.
                playMusic();
                curAS = (selFirstAS ? audio1 : audio1);
            }
            var curAS2 = (selFirstAS ? audio1 : audio1);
            // This ramps from 0 to 1 over the first fadingMusic seconds: at 1 s of a 2 s fade it
            // is 0.5.
            curAS.volume = Mathf.Clamp01(curAS.time / fadingMusic);
            // Both variables refer to audio1, so this assignment replaces the ramped value with
            // VOLUME.
            curAS2.volume = VOLUME;
		}
	}

	/// <summary>
	/// Rereads the saved volume; it takes effect at the next 20-frame check.
	/// </summary>
	public void CHANGE_VOLUME()
	{
		VOLUME=PlayerPrefs.GetFloat("MP3_VOLUME");
	}
	
	void Awake()
	{
		VOLUME=PlayerPrefs.GetFloat("MP3_VOLUME");
		// Exposes this instance through the static MyMusic.
		MyMusic = this;
	}

	void Start()
    {
		// FAV_GENRE 0 picks a genre at random; 1 is rock, 2 electro, 3 DNB, and any other value
		// starts no music here.
		if(PlayerPrefs.GetInt("FAV_GENRE")==0){/**RANDOM**/
			int rs = Random.Range(0,3);
			if(rs==0)
			{playROCKMusics();}
			if(rs==1)
			{playELECTROMusics();}
			if(rs==2)
			{playDNBMusics();}
		}
		if(PlayerPrefs.GetInt("FAV_GENRE")==1){
			playROCKMusics();
		}
		if(PlayerPrefs.GetInt("FAV_GENRE")==2){
			playELECTROMusics();
		}
		if(PlayerPrefs.GetInt("FAV_GENRE")==3){
			playDNBMusics();
		}
	}
}
