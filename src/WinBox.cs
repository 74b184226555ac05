/*
 * Plays the level music and the end-of-level effects. Start plays the intro track, then
 * startMusicAfterIntro switches to a looping track chosen by level. winSecuence launches fireworks
 * one spawn point at a time and looseSecuence plays the lose sound; executeOnce lets only the
 * first of the two run. An NPC entering the trigger is told it reached the top.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WinBox : MonoBehaviour {
    public Transform[] winSpawnPoints;
    public Transform winFireWorkPrefab;
    public AudioClip winFireworkSound;
    public AudioClip winSound;
    public AudioClip loseSound;

    bool executeOnce;


    public void Awake()
    {
        // Stops any clip the AudioSource starts on its own, such as with play on awake, before
        // Start picks the intro track.
        gameObject.GetComponent<AudioSource>().Stop();
    }

    // Use this for initialization
    void Start () {
        // Both branches assign introMusicKB, so the level only matters after the intro. Music
        // plays only when MusicOff reads 0, which is also what a missing key returns.
        if (Mathf.Floor(GameControll.instance.level / 5) % 2 == 1)
        {
            gameObject.GetComponent<AudioSource>().clip = GameControll.instance.soundControll.introMusicKB;
            if (PlayerPrefs.GetInt("MusicOff") == 0)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            gameObject.GetComponent<AudioSource>().clip = GameControll.instance.soundControll.introMusicKB;
            if (PlayerPrefs.GetInt("MusicOff") == 0)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
        StartCoroutine(startMusicAfterIntro());
    }

    IEnumerator startMusicAfterIntro()
    {
        // Ends the intro half a second before its clip finishes, then switches to the looping
        // track.
        yield return new WaitForSeconds(GameControll.instance.soundControll.introMusicKB.length - 0.5f);
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().loop = true;
        // Blocks of five levels alternate: level 7 gives Floor(7/5) = 1, odd, so alternativeMusic;
        // level 12 gives 2, even, so baseMusic.
        if (Mathf.Floor(GameControll.instance.level / 5) % 2 == 1)
        {
            GetComponent<AudioSource>().clip = GameControll.instance.soundControll.alternativeMusic;
            if (PlayerPrefs.GetInt("MusicOff") == 0)
            {
                GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            GetComponent<AudioSource>().clip = GameControll.instance.soundControll.baseMusic;
            if (PlayerPrefs.GetInt("MusicOff") == 0)
            {
                GetComponent<AudioSource>().Play();
            }
        }
    }

    public void playMusic()
    {
        if (PlayerPrefs.GetInt("MusicOff") == 0)
        {
            gameObject.GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "NPC")
        {
            // Expects the tagged collider to be a child of the object that holds the NPC
            // component.
            other.transform.parent.GetComponent<NPC>().reachTop();
        }
    }

    public void winSecuence()
    {
        if (!executeOnce)
        {
            executeOnce = true;
            StartCoroutine(winSecuenceCorutine(0));
        }
    }

    IEnumerator winSecuenceCorutine(int spawnCounter)
    {
        yield return new WaitForSeconds(0.75f);
        // Each step waits 0.75 seconds and then fires at the next point, so three points fire at
        // 0.75, 1.5 and 2.25 seconds, and the chain stops at the fourth check.
        if (spawnCounter < winSpawnPoints.Length)
        {
            gameObject.GetComponent<AudioSource>().Stop();
            AudioSource.PlayClipAtPoint(winFireworkSound, winSpawnPoints[spawnCounter].position);
            Instantiate(winFireWorkPrefab, winSpawnPoints[spawnCounter].position, Quaternion.identity);
            StartCoroutine(winSecuenceCorutine(spawnCounter + 1));
        }
    }

    public void winWindowSecuence()
    {
        GetComponent<AudioSource>().Stop();
    }

    public void looseSecuence()
    {
        if (!executeOnce) {
            executeOnce = true;
            GetComponent<AudioSource>().Stop();
            AudioSource.PlayClipAtPoint(loseSound, transform.position);
        }
    }
}
