/*
 * Plays the level's sound effects from clips assigned in the Inspector. Most go through execSound
 * as one-shot clips at this object's position, playClipWithRandomPitch uses the attached
 * AudioSource instead, and playClipDelayed waits in a coroutine before playing.
 */
using System.Collections;
using UnityEngine;

// Sonidos del nivel (GameControll.soundControll)
public class SoundControll : MonoBehaviour
{
    [Header("Music")]
    public AudioClip introMusicKB;
    public AudioClip baseMusic;
    public AudioClip alternativeMusic;

    [Header("Power Ups")]
    public AudioClip chainSound, freezeSound, unFreezeSound, reverseSound, slowDownSound, speedUpSound, swapSound, shield;
    public AudioClip airDrierPU, arrowPU, bombPU, fireworkPU, hammerPU, oilLampPU, planePU, tntPU, megaphonePU;
    public AudioClip crossComboPU, bigCrossComboPU, doubleBigCrossComboPU, bombBombComboPU, achiveCombo;

    [Header("Board")]
    public AudioClip flyFlies, flySpawn, openRandObject, jailMove, jailMove2, swordSound, portalOpen, portalClose;
    public AudioClip ballonInflate, bbombAlarm, bbombTick, blockUnestiched, pinCushionPop, ringSwapperSwapps, snakeEatBlock, voodieSpawn;
    public AudioClip gearSound, healtDrainSound, destroyBlock;
    public AudioClip[] prisonersIdle = new AudioClip[5];
    public AudioClip[] selectionAudioScale = new AudioClip[8];
    public AudioClip[] comboSounds = new AudioClip[4];

    [Header("Tiger")]
    public AudioClip[] tigerSounds = new AudioClip[14];
    public float tigerVolumen = 1f;

    /// <summary>
    /// Starts at 0, so a first playGear(0) makes no click.
    /// </summary>
    private int lastGear;

    // Un clic por cada paso de engranaje que gira la torre
    public void playGear(int gear)
    {
        // Repeated values stay silent: with lastGear 2, calls 2, 3, 3 give a single click.
        if (gear != lastGear)
        {
            lastGear = gear;
            execSound(gearSound);
        }
    }

    public void playHealtDrain()
    {
        execSound(healtDrainSound);
    }

    public void destroyBlockSound()
    {
        execSound(destroyBlock);
    }

    public void execSound(AudioClip clip)
    {
        // PlayClipAtPoint uses a temporary source, so the attached AudioSource's settings do not
        // apply here.
        AudioSource.PlayClipAtPoint(clip, transform.position);
    }

    public void playComboSound(int maxGemValue)
    {
        // The clamp keeps the index in range: with the default four clips, 7 plays index 3 and -1
        // plays index 0.
        execSound(comboSounds[Mathf.Clamp(maxGemValue, 0, comboSounds.Length - 1)]);
    }

    public void playClipWithRandomPitch(AudioClip clip, float volume)
    {
        AudioSource source = GetComponent<AudioSource>();
        // The pitch stays set on the shared source and also affects anything else it plays later.
        source.pitch = Random.Range(0.9f, 1.1f);
        source.PlayOneShot(clip, volume);
    }

    public void playClipDelayed(AudioClip clip, float delay, float volume)
    {
        StartCoroutine(playClipDelayedCoroutine(clip, delay, volume));
    }

    IEnumerator playClipDelayedCoroutine(AudioClip clip, float delay, float volume)
    {
        // The coroutine runs on this object, so the clip is lost if the object is deactivated or
        // destroyed before the delay ends.
        yield return new WaitForSeconds(delay);
        AudioSource.PlayClipAtPoint(clip, transform.position, volume);
    }
}
