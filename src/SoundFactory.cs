/*
 * Loads every sound once and plays it through static methods. One-shot effects are played and
 * forgotten, while background music lives in the single musicInstance, which each track switch
 * stops before replacing. The hurryUp flag, set by PlayHurryUp and cleared by ResetHurryUp, makes
 * later calls to PlayMusic or PlayDungeonMusic choose the hurry tracks. A separate instance tracks
 * the hunter growl so only one runs at a time. Initialize has to run before any play method,
 * because each one uses a loaded effect.
 */
using Microsoft.Xna.Framework.Audio; // Call this library to be able to use SoundEffect class
using Microsoft.Xna.Framework;

namespace MarioSprint0
{
    public static class SoundFactory
    {
        // field
        static SoundEffect blockBump, brickBreak, coin, stomp, kick, oneUp, music, fireball, powerup;
        static SoundEffect smallJump, bigJump, starMusic, deathMusic, pipeOrDamage, powerupAppears;
        static SoundEffect victoryMusic, pause, flagpole, dungeonMusic, gameOver;
        static SoundEffect hurryMusic, dungeonHurryMusic, hurryMusicWithIntro, dungeonHurryMusicWithIntro;
        static SoundEffectInstance musicInstance;
        static bool hurryUp = false;

        static SoundEffect hunterGrowl, hunterAttack;
        static SoundEffectInstance hunterGrowlInstance;

        // methods
        public static void Initialize(Game game)
        {
            // A null game skips loading, and every effect field then stays null.
            if (game != null)
            {
                // Names are paths under the content root directory, given without file extensions.
                blockBump = game.Content.Load<SoundEffect>("Sounds/smb_bump");
                brickBreak = game.Content.Load<SoundEffect>("Sounds/smb_breakblock");
                coin = game.Content.Load<SoundEffect>("Sounds/smb_coin");
                stomp = game.Content.Load<SoundEffect>("Sounds/smb_stomp");
                kick = game.Content.Load<SoundEffect>("Sounds/smb_kick");
                oneUp = game.Content.Load<SoundEffect>("Sounds/smb_1-up");
                music = game.Content.Load<SoundEffect>("Sounds/main_music");
                fireball = game.Content.Load<SoundEffect>("Sounds/smb_fireball");
                powerup = game.Content.Load<SoundEffect>("Sounds/smb_powerup");
                smallJump = game.Content.Load<SoundEffect>("Sounds/smb_jump-small");
                bigJump = game.Content.Load<SoundEffect>("Sounds/smb_jump-super");
                starMusic = game.Content.Load<SoundEffect>("Sounds/star-mario-music");
                deathMusic = game.Content.Load<SoundEffect>("Sounds/smb_mariodie");
                pipeOrDamage = game.Content.Load<SoundEffect>("Sounds/smb_pipe-or-damage");
                powerupAppears = game.Content.Load<SoundEffect>("Sounds/smb_powerup_appears");
                victoryMusic = game.Content.Load<SoundEffect>("Sounds/smb_stage_clear");
                pause = game.Content.Load<SoundEffect>("Sounds/smb_pause");
                flagpole = game.Content.Load<SoundEffect>("Sounds/smb_flagpole");
                dungeonMusic = game.Content.Load<SoundEffect>("Sounds/dungeon_music");
                gameOver = game.Content.Load<SoundEffect>("Sounds/smb_gameover");
                hurryMusic = game.Content.Load<SoundEffect>("Sounds/hurry-overworld-no-intro");
                dungeonHurryMusic = game.Content.Load<SoundEffect>("Sounds/hurry-underground-no-intro");
                hurryMusicWithIntro = game.Content.Load<SoundEffect>("Sounds/hurry-overworld");
                dungeonHurryMusicWithIntro = game.Content.Load<SoundEffect>("Sounds/hurry-underground");

                hunterGrowl = game.Content.Load<SoundEffect>("Sounds/hunter growl");
                hunterAttack = game.Content.Load<SoundEffect>("Sounds/hunter attack");
            }
        }

        /// <summary>
        /// Each one-shot call starts a new playback that nothing keeps, so rapid calls overlap
        /// instead of restarting.
        /// </summary>
        public static void PlayBumpSound()
        {
            blockBump.Play();
        }
        public static void PlayBreakSound()
        {
            brickBreak.Play();
        }
        public static void PlayCoinSound()
        {
            coin.Play();
        }
        public static void PlayStompSound()
        {
            stomp.Play();
        }
        public static void PlayKickSound()
        {
            kick.Play();
        }
        public static void PlayOneUpSound()
        {
            oneUp.Play();
        }
        /// <summary>
        /// Stops any current track first so two copies never layer, then starts a looped instance
        /// of either the normal track or, once hurryUp is set, hurryMusic.
        /// </summary>
        public static void PlayMusic()
        {
            if (musicInstance != null)
                musicInstance.Stop();
            if(!hurryUp)
                musicInstance = music.CreateInstance();
            else
                musicInstance = hurryMusic.CreateInstance();
            // Looping keeps the track going until something stops it; the star, victory and
            // hurry-intro instances below are not looped and end on their own.
            musicInstance.IsLooped = true;
            musicInstance.Play();
        }
        public static void PauseMusic()
        {
            PlayPauseSound();
            // Before any music has started musicInstance is null, and there is nothing to pause
            // or resume. Stop assumes some music has already started.
            if (musicInstance != null)
                musicInstance.Pause();
        }
        public static void ResumeMusic()
        {
            PlayPauseSound();
            if (musicInstance != null)
                musicInstance.Resume();
        }
        public static void StopMusic()
        {
            musicInstance.Stop();
        }
        public static void PlayFireballSound()
        {
            fireball.Play();
        }
        public static void PlayPowerUpSound()
        {
            powerup.Play();
        }
        public static void PlaySmallJumpSound()
        {
            smallJump.Play();
        }
        public static void PlayBigJumpSound()
        {
            bigJump.Play();
        }
        /// <summary>
        /// The star track plays once; StarMario calls PlayMusic when its timer runs out, which
        /// stops this instance.
        /// </summary>
        public static void PlayStarMusic()
        {
            StopMusic();
            musicInstance = starMusic.CreateInstance();
            musicInstance.Play();
        }
        public static void PlayDeathMusic()
        {
            // Death music is played without being kept, so musicInstance still holds the stopped
            // track and a later PauseMusic or ResumeMusic acts on that, not on the death music.
            // PlayFlagpoleSound works the same way.
            StopMusic();
            deathMusic.Play();
        }
        public static void PlayVictoryMusic()
        {
            StopMusic();
            musicInstance = victoryMusic.CreateInstance();
            musicInstance.Play();
        }
        public static void PlayDungeonMusic()
        {
            StopMusic();
            if(!hurryUp)
                musicInstance = dungeonMusic.CreateInstance();
            else
                musicInstance = dungeonHurryMusic.CreateInstance();
            musicInstance.IsLooped = true;
            musicInstance.Play();
        }
        public static void PlayPipeDamageSound()
        {
            pipeOrDamage.Play();
        }
        public static void PlayPowerUpAppearsSound()
        {
            powerupAppears.Play();
        }
        public static void PlayPauseSound()
        {
            pause.Play();
        }
        public static void PlayFlagpoleSound()
        {
            StopMusic();
            flagpole.Play();
        }
        public static void PlayGameOverSound()
        {
            gameOver.Play();
        }
        /// <summary>
        /// Sets hurryUp first, so later PlayMusic and PlayDungeonMusic calls keep choosing the
        /// hurry tracks until ResetHurryUp. The intro versions chosen here are not looped and stop
        /// when they end.
        /// </summary>
        public static void PlayHurryUp()
        {
            StopMusic();
            hurryUp = true;
            // The camera's horizontal position picks the track: left of Constant.BackgroundOffset
            // the dungeon version plays, at or beyond it the overworld one.
            if (Camera.XPosition < Constant.BackgroundOffset)
                musicInstance = dungeonHurryMusicWithIntro.CreateInstance();
            else
                musicInstance = hurryMusicWithIntro.CreateInstance();
            musicInstance.Play();
        }
        /// <summary>
        /// Only clears the flag; the current track keeps playing until the next PlayMusic or
        /// PlayDungeonMusic picks the normal version.
        /// </summary>
        public static void ResetHurryUp()
        {
            hurryUp = false;
        }


        public static void PlayHunterGrowl()
        {
            // The growl before is stopped first, so the one kept here is the only one playing.
            StopHunterGrowl();
            hunterGrowlInstance = hunterGrowl.CreateInstance();
            hunterGrowlInstance.Play();
        }
        /// <summary>
        /// Does nothing before the first growl; the stopped instance is kept, so a repeated call
        /// just stops it again.
        /// </summary>
        public static void StopHunterGrowl()
        {
            if (hunterGrowlInstance != null)
            {
                hunterGrowlInstance.Stop();
            }
        }
        /// <summary>
        /// The attack sound is not tracked, so nothing can stop it early and several can overlap.
        /// </summary>
        public static void PlayHunterAttack()
        {
            hunterAttack.Play();
        }
    }
}
