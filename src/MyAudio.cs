/*
 * Wraps the XACT audio engine. The constructor loads the engine settings, wave bank and sound bank
 * from Content and gets the background-music cue. PlaySound fires cues by name, and Update, called
 * each frame, restarts the music once it stops and then updates the engine.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace WindowsGame1
{
    class MyAudio
    {
        AudioEngine ae;        //聲音引擎
        WaveBank wb;        //聲音資料庫
        SoundBank sb;       //聲音群組
        Cue bgm;        //聲音物件
        public MyAudio()
        {
            ae = new AudioEngine("Content\\Game.xgs");        //引擎
            wb = new WaveBank(ae, "Content\\Wave Bank.xwb");       //加載資源庫
            sb = new SoundBank(ae, "Content\\Sound Bank.xsb");             //加載群組
            bgm = sb.GetCue("bgm27");         //取得背景音樂
        }
        public void PlaySound(string name) {    //播放
            sb.PlayCue(name);
            
        }
        public void PauseBGM() {     //暫停背景音樂
            if (bgm.IsPlaying)
                bgm.Pause();
        }
        public void ResumeBGM() {     //恢復背景音樂
            if (bgm.IsPaused) {
                bgm.Resume();
            }
        }
        public void PlayBgm() {      //播放背景音樂
            if (!bgm.IsPlaying)
            {
                // An XACT cue plays only once, so a fresh cue with the same name is fetched before
                // playing again.
                bgm = sb.GetCue(bgm.Name);
                bgm.Play();
            }
        }
        public bool IsBgmPause() {
            return bgm.IsPaused;
        }
        public void Update() {     //游戲信息更新
            if (bgm.IsStopped) {
                PlayBgm();
            }
            ae.Update();
        }
    }
}
