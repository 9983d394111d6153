/*
 * Plays music and sound effects for a scene, and registers itself in the static obj on Awake.
 * Music goes through MUSICSOURCE, Bgsource and Ambiencesound and is gated by the static
 * ismutemusic flag. Effects go through SORUCE1 to SOURCE4 and Bikesoundsource and are gated by
 * ismutesound. Both flags are static, so a mute set in one scene carries over to the next
 * SoundManager. Awake also starts the intro sequence.
 */
using UnityEngine;
using UnityEngine.UI;


using ArabicSupport;

public class SoundManager : MonoBehaviour{
	
	public AudioSource[] MUSICSOURCE;

	public AudioSource SORUCE1;
	public AudioSource SOURCE2;
	public AudioSource SOURCE3;
	public AudioSource SOURCE4;
	public AudioSource Bikesoundsource;

	public AudioSource Ambiencesound;
	public AudioSource Bgsource;

	public AudioClip[] bg_music_clip;
    public AudioClip[] source1clips=new AudioClip[0];
    public AudioClip[] source2clips=new AudioClip[0];
    public AudioClip[] source3clips=new AudioClip[0];
    public AudioClip[] source4clips=new AudioClip[0];
	public AudioClip[] Bikespeedclips=new AudioClip[0];


	public static bool ismutesound;
    public static bool ismutemusic = false;

	public static SoundManager obj;
	public float bgMusicDelay;
	public bool PlayMusicDefault=true;
	public bool PlayMusicLoop=true;

	public GameObject Bangsound;
	public GameObject Bikeraisesound;
	public GameObject Bikeidlesound;
    public GameObject Watersplashsound;
    public GameObject Watersound;
	public GameObject Btnsound;

	public delegate void musicStatus ();
	public static event musicStatus musicStatusEvent;



	void Awake () {
		
		// The last SoundManager to wake replaces any earlier one in obj.
		obj=this;
        
        if (PlayMusicDefault ) {
			PlayBgM (PlayMusicLoop, bgMusicDelay);
		}

		// The bang plays 1.85 s after load, unless music is muted when it fires.
		Invoke ("Bangsoundnow", 1.85f);

		// First entry runs the full raise sequence. Coming back from the next scene skips the
		// raise: it fades the idle loop down to 0.2 after five seconds and brings the water up to
		// full volume over one second.
		if (!BS_Menu.isFromNextscene) {
			Raisenow ();
		} else {
			if(Bikeidlesound && Bikeidlesound.GetComponent<AudioSource>()){
				iTween.AudioTo (Bikeidlesound, iTween.Hash ("volume", 0.2, "time", 1, "delay", 5));
				iTween.AudioTo (Watersound, iTween.Hash ("volume", 0, "time", 0, "delay", 0));
				iTween.AudioTo (Watersound, iTween.Hash ("volume", 1, "time", 1, "delay", 1));
			}
            if (Watersplashsound && Watersplashsound.GetComponent<AudioSource>())
            {
                Watersplashsound.GetComponent<AudioSource>().PlayDelayed(1f);
            }
            if (Watersound && Watersound.GetComponent<AudioSource>())
            {
                Watersound.GetComponent<AudioSource>().Play();
            }
		}

		// Scenes whose name contains InGameNew also start the low background loop and the
		// ambience.
		if (Application.loadedLevelName.Contains ("InGameNew")) {
			Playbgsound();
			Playambience();

		}
		
	}
	
	
	
	void Bangsoundnow(){
        // These intro and button effects check the music flag, not ismutesound, so muting sounds
        // alone leaves them audible.
        if (ismutemusic) 
        { 
            return; 
        }
        if (Bangsound && Bangsound.GetComponent<AudioSource>())
        {
            Bangsound.GetComponent<AudioSource>().Play();
        }

	}

	void Raisenow(){
        if (ismutemusic) 
        { 
            return; 
        }
        if (Bikeraisesound && Bikeraisesound.GetComponent<AudioSource>())
        {
            Bikeraisesound.GetComponent<AudioSource>().Play();
        }
        if (Bikeidlesound && Bikeidlesound.GetComponent<AudioSource>())
        {
            Bikeidlesound.GetComponent<AudioSource>().Play();

            // Timeline from the call: the raise sound fades from full to silent between 2 s and 3
            // s. The idle loop starts silent, rises to full between 2 s and 3 s, then drops to 0.2
            // between 5 s and 6 s. The water rises between 4 s and 5 s, and the splash starts at 1
            // s.
            iTween.AudioFrom(Bikeraisesound, iTween.Hash("volume", 1, "time", 2, "delay", 0));
            iTween.AudioTo(Bikeraisesound, iTween.Hash("volume", 0, "time", 1, "delay", 2));

            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 1, "time", 1, "delay", 2));
            iTween.AudioTo(Bikeidlesound, iTween.Hash("volume", 0.2, "time", 1, "delay", 5));

            iTween.AudioTo(Watersound, iTween.Hash("volume", 0, "time", 0, "delay", 0));
            iTween.AudioTo(Watersound, iTween.Hash("volume", 1, "time", 1, "delay", 4));
        }

        if (Watersplashsound && Watersplashsound.GetComponent<AudioSource>())
        {
            Watersplashsound.GetComponent<AudioSource>().PlayDelayed(1f);
        }

        if (Watersound && Watersound.GetComponent<AudioSource>())
        {
            Watersound.GetComponent<AudioSource>().Play();
        }
       
	}

	public void Buttonclicksound(){

        if (ismutemusic) 
        { 
            return; 
        }
        if (Btnsound && Btnsound.GetComponent<AudioSource>())
        {
            Btnsound.GetComponent<AudioSource>().Play();
        }

	}

	public void EnableSounds(){
		
		
		ismutesound=false;
		
		// Unassigned sources are skipped. The music sources are not touched, so sounds and music
		// are switched independently.
		if(SORUCE1)
			SORUCE1.enabled=true;
		if(SOURCE2)
			SOURCE2.enabled=true;
		if(SOURCE3)
			SOURCE3.enabled=true;
		if(SOURCE4)
			SOURCE4.enabled=true;
		if(Bgsource)
			Bgsource.enabled=true;
		if(Ambiencesound)
			Ambiencesound.enabled=true;

		
		if(SORUCE1)
			SORUCE1.mute=false;
		if(SOURCE2)
			SOURCE2.mute=false;
		if(SOURCE3)
			SOURCE3.mute=false;
		if(SOURCE4)
			SOURCE4.mute=false;
		if(Bgsource)
			Bgsource.mute=false;
		if(Ambiencesound)
			Ambiencesound.mute=false;
	}
	
	public void DisableSounds(){
		
		ismutesound=true;
		
		if(SORUCE1)
			SORUCE1.enabled=false;
		if(SOURCE2)
			SOURCE2.enabled=false;
		if(SOURCE3)
			SOURCE3.enabled=false;
		if(SOURCE4)
			SOURCE4.enabled=false;
		if(Bgsource)
			Bgsource.enabled=false;
		if(Ambiencesound)
			Ambiencesound.enabled=false;


		if(SORUCE1)
			SORUCE1.mute=true;
		if(SOURCE2)
			SOURCE2.mute=true;
		if(SOURCE3)
			SOURCE3.mute=true;
		if(SOURCE4)
			SOURCE4.mute=true;
		if(Bgsource)
			Bgsource.mute=true;
		if(Ambiencesound)
			Ambiencesound.mute=true;
	}
	
	
	public void EnableMusic(){
		for(int i=0;i<MUSICSOURCE.Length;i++){
			MUSICSOURCE[i].enabled=true;
			MUSICSOURCE[i].mute=false;
		}
		// The flag must be cleared before PlayBgM, which does nothing while it is set; the first
		// track then restarts looping with no delay.
		ismutemusic=false;
        PlayBgM(true, 0);
		print("EnableMusic");
		
	}
	
	public void DisableMusic(){
		print("DisableMusic");
		// The music sources are disabled and muted rather than stopped.
		ismutemusic=true;
		for(int i=0;i<MUSICSOURCE.Length;i++){
			MUSICSOURCE[i].enabled=false;
			MUSICSOURCE[i].mute=true;
		}
	}
	
	
	/// <summary>
	/// Starts after the given delay, as PlayBgM2 does.
	/// </summary>
	public void PlayBgM(bool sloop , float _delay=0){
        
        if (!ismutemusic)
        {
            // Slot 0 always takes clip 0, and PlayBgM2 pairs slot 1 with clip 1, so MUSICSOURCE
            // and bg_music_clip each need two entries for both methods to work.
            MUSICSOURCE[0].clip = bg_music_clip[0];
            MUSICSOURCE[0].loop = sloop;
            MUSICSOURCE[0].GetComponent<AudioSource>().PlayDelayed(_delay);
        }
	}
	public void PlayBgM2(bool sloop , float _delay=0){
		
		if(!ismutemusic){
			MUSICSOURCE[1].clip=bg_music_clip[1];
			MUSICSOURCE[1].loop=sloop;
			MUSICSOURCE[1].GetComponent<AudioSource>().PlayDelayed(_delay);
		}
		
	}
	
	
	
	public void StopBgM(){
        // Does nothing while music is muted. Otherwise every music source stops and Bgsource
        // volume drops to 0, which Playbgsound later resets to 0.2.
        if (!ismutemusic)
        {
            for (int i = 0; i < MUSICSOURCE.Length; i++)
            {
                MUSICSOURCE[i].Stop();
                Bgsource.volume = 0;
            }
            MUSICSOURCE[0].Stop();
        }
	}
	
	//source1 clips
	public void PlaySource1Clip(int clipindex ,float delayy){
        // An index equal to or past the end of the array is ignored.
        if (clipindex >= source1clips.Length) { return; }
		if(!ismutesound) {
			SORUCE1.clip=source1clips[clipindex];
			SORUCE1.PlayDelayed(delayy);
		}
	}
	
	//Source2 clips
	public void PlaySource2Clip(int clipindex ,float delayy){
        // An index equal to the length passes this check but is stopped by the second test, so
        // only indices below the length play.
        if (clipindex > source2clips.Length) { return; }
        if (!ismutesound && clipindex < source2clips.Length) {
			SOURCE2.clip=source2clips[clipindex];
			SOURCE2.PlayDelayed(delayy);
		}
	}

    public void PlaySource3Clip(int clipindex, float delayy, string Empty = " no char sound")
    {
        if (clipindex > source3clips.Length) { return; }
        if (!ismutesound)
        {
            print("play Audience cheer");
            print("++++++ " + Time.timeScale);
            // Plays the AudioSource on the scene object named cheerSound; the index only has to
            // pass the bounds check above.
            GameObject.Find("cheerSound").GetComponent<AudioSource>().Play();
        }
    }

    //Source4 clips
    public void PlaySource4Clip(int clipindex, float delayy)
    {
        if (clipindex >= source4clips.Length) { return; }
        // An effect already playing on SOURCE4 is not interrupted. playBikeSound below replaces it
        // and also sets looping.
        if (!ismutesound && !SOURCE4.isPlaying)
        {
            SOURCE4.clip = source4clips[clipindex];
            SOURCE4.PlayDelayed(delayy);
        }
    }

    public void playBikeSound(int clipindex, float _delay, bool isloop)
    {
        if (clipindex > source4clips.Length) { return; }
        if (!ismutesound && clipindex < source4clips.Length)
        {
            SOURCE4.clip = source4clips[clipindex];
            SOURCE4.loop = isloop;
            SOURCE4.PlayDelayed(_delay);
        }
    }
    public void setPitch(float _pitch)
    {
        // The pitch is applied even while sounds are muted, so it is already in place when they
        // are unmuted.
        SOURCE4.pitch = _pitch;
    }

    public void stopBikeSound()
    {
        if (!ismutesound)
        {
            SOURCE4.Stop();
        }
    }

    public void StopSource2()
    {
        if (!ismutesound)
        {
            SOURCE2.Stop();
        }
    }
    public  bool IsSource2Playing()
    {
        return SOURCE2.isPlaying;
    }

    public void Playbikeclip(int clipindex, float delayy) 
    {

        if (clipindex > Bikespeedclips.Length)
        {
            Debug.Log("+++ NOT ENOUGH CLIPS IN ARRAY..");
            return;
        }

        // Starts only when nothing is playing on this source, so repeated calls during playback
        // keep the current clip, which is set to loop.
        if (!ismutesound && clipindex < Bikespeedclips.Length && !Bikesoundsource.isPlaying)
        {
            print("++++play clip ");
            Bikesoundsource.loop = true;
            Bikesoundsource.clip = Bikespeedclips[clipindex];
            if (Bikesoundsource)
            {
                Bikesoundsource.Play();
            }
        }
    }

    public void Playambience()
    {
        if (ismutemusic) { return; }
        if (Ambiencesound)
        {
            // The ambience reuses the second music clip, while Playbgsound below plays the first
            // clip on Bgsource at 0.2 volume.
            Ambiencesound.clip = bg_music_clip[1];
            Ambiencesound.loop = true;
            Ambiencesound.Play();
        }
    }
    public void Playbgsound()
    {
        Debug.Log("ismutemusic:=" + ismutemusic);
        if (ismutemusic)
        {
            return;
        }
        if (Bgsource)
        {
            Bgsource.clip = bg_music_clip[0];
            Bgsource.loop = true;
            Bgsource.volume = 0.2f;
            Bgsource.Play();
        }
    }
	
}
