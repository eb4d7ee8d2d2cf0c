/*
 * Plays notification sounds for trading events through one shared instance. Each public Play
 * method, except the price and alert ones, checks its switch in the trade sound configuration and
 * queues a PlayFlag. A background thread takes the flags in order, maps each one to a relative
 * file path and plays it. Each path gets one cached MediaPlayer, so later requests rewind that
 * player instead of opening a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Concurrent;
using System.Threading;
using System.Linq;
using Prironor.Log;
using System.Windows.Media;
using Prironor.Common.Config;
namespace Prironor.Common.Utilities
{
    /// <summary>
    /// Event kinds that GetTradeSoundDir maps to a sound file.
    /// </summary>
    public enum PlayFlag
    {
        /// <summary>
        /// 播放菜单内的事件
        /// </summary>
        PlayEntrustSucceed,
        PlayEntrustFailed,
        PlayCancelSucceed,
        PlayBusiness,
        PlayMdDisconnected,
        PlayTradeDisconnected,
        PlayOpenClose,
        PlayWarnning,    //价格预警
        PlayAlert,       //自定义预警
        PlayInstructAdd,            //交易指令1 用户指令下达
        PlayInstructRejected,       //交易指令2 用户指令驳回
        PlayInstructTrade,          //交易指令3 用户指令成交

        PlayInstructFinished,      //指令完成

    }
    /// <summary>
    /// Cached player for one sound path, with the ticks of its last start, used to throttle
    /// repeats.
    /// </summary>
    internal class PlayInfo
    {
        public MediaPlayer MediaPlayer;
        public long LastPlayTime;
    }
    public class SoundUtility
    {
        /// <summary>
        /// Created when the class is first used, which also starts the playback thread.
        /// </summary>
        static SoundUtility _instance = new SoundUtility();
        
        Dictionary<PlayFlag, string> soundFilePathDict = new Dictionary<PlayFlag, string>
                                                            {
                                                                {PlayFlag.PlayEntrustSucceed, "./Resource/sound/委托成功.WAV"},
                                                                {PlayFlag.PlayEntrustFailed, "./Resource/sound/委托失败.wav"},
                                                                {PlayFlag.PlayCancelSucceed, "./Resource/sound/撤单成功.wav"},
                                                                {PlayFlag.PlayBusiness, "./Resource/sound/成交回报.WAV"},
                                                                {PlayFlag.PlayMdDisconnected, "./Resource/sound/行情断开.wav"},
                                                                {PlayFlag.PlayTradeDisconnected, "./Resource/sound/交易断开.wav"},
                                                                {PlayFlag.PlayOpenClose, "./Resource/sound/开收盘提示.wav"},
                                                                {PlayFlag.PlayWarnning, "./Resource/sound/价格预警.wav"},
                                                                {PlayFlag.PlayAlert,"./Resource/sound/预警提示.wav"},
                     
                                                                {PlayFlag.PlayInstructAdd,"./Resource/sound/指令下达.wav"},
                                                                {PlayFlag.PlayInstructRejected,"./Resource/sound/指令驳回.wav"},
                                                                {PlayFlag.PlayInstructTrade,"./Resource/sound/指令成交.wav"},
                                                                {PlayFlag.PlayInstructFinished,"./Resource/sound/指令完成.wav"},

                                                            };
        /// <summary>
        /// Unbounded queue, filled by AddPlayTask and drained only by playThread.
        /// </summary>
        BlockingCollection<PlayFlag> playColl = new BlockingCollection<PlayFlag>();
        /// <summary>
        /// A background thread, so it does not keep the process alive.
        /// </summary>
        Thread playThread;
        /// <summary>
        /// Keyed by path text, so two flags configured with the same file share one player.
        /// </summary>
        ConcurrentDictionary<string, PlayInfo> existMedia = new ConcurrentDictionary<string, PlayInfo>();
        public static SoundUtility GetInstance()
        {
            return _instance;
        }
        private SoundUtility()
        {
            playThread = new Thread(() => {
                // GetConsumingEnumerable blocks while the queue is empty, so the thread waits here
                // and handles flags one at a time in queue order.
                foreach (PlayFlag c in playColl.GetConsumingEnumerable())
                {
                    string uri = GetTradeSoundDir(c);
                    // An empty path, as returned for unknown flags, plays nothing.
                    if (uri != "")
{
                        Play(uri);
                    }
                }
            });
            playThread.IsBackground = true;
            playThread.Start();
        }

        /// <summary>
        /// 设置交易声音
        /// </summary>
        public void SetTradeSoundinfo(PlayFlag flag, string info)
        {
            // Only the seven configurable flags are stored; the other flags use fixed paths and
            // are ignored here.
            switch (flag)
            {
                case PlayFlag.PlayEntrustSucceed:
                    ConfigManager.GetInstance().TradeSoundConfig.EntrustSucceedDir = info;
                    break;
                case PlayFlag.PlayEntrustFailed:
                    ConfigManager.GetInstance().TradeSoundConfig.EntrustFailedDir = info;
                    break;
                case PlayFlag.PlayCancelSucceed:
                    ConfigManager.GetInstance().TradeSoundConfig.CancelSucceedSoundDir = info;
                    break;
                case PlayFlag.PlayBusiness:
                    ConfigManager.GetInstance().TradeSoundConfig.TradeSoundDir = info;
                    break;
                case PlayFlag.PlayMdDisconnected:
                    ConfigManager.GetInstance().TradeSoundConfig.MdDisconnectedSoundDir = info;
                    break;
                case PlayFlag.PlayTradeDisconnected:
                    ConfigManager.GetInstance().TradeSoundConfig.TradeDisconnectedSoundDir = info;
                    break;
                case PlayFlag.PlayOpenClose:
                    ConfigManager.GetInstance().TradeSoundConfig.OpenCloseSoundDir = info;
                    break;
            }
        }
        /// <summary>
        /// The first seven flags read their path from the configuration on each call, so a change
        /// made through SetTradeSoundinfo applies to the next play. The other flags use fixed
        /// files.
        /// </summary>
        public string GetTradeSoundDir(PlayFlag value)
        {
            switch (value)
            {
                case PlayFlag.PlayEntrustSucceed:
                    return ConfigManager.GetInstance().TradeSoundConfig.EntrustSucceedDir;
                case PlayFlag.PlayEntrustFailed:
                    return ConfigManager.GetInstance().TradeSoundConfig.EntrustFailedDir;
                case PlayFlag.PlayCancelSucceed:
                    return ConfigManager.GetInstance().TradeSoundConfig.CancelSucceedSoundDir;
                case PlayFlag.PlayBusiness:
                    return ConfigManager.GetInstance().TradeSoundConfig.TradeSoundDir;
                case PlayFlag.PlayMdDisconnected:
                    return ConfigManager.GetInstance().TradeSoundConfig.MdDisconnectedSoundDir;
                case PlayFlag.PlayTradeDisconnected:
                    return ConfigManager.GetInstance().TradeSoundConfig.TradeDisconnectedSoundDir;
                case PlayFlag.PlayOpenClose:
                    return ConfigManager.GetInstance().TradeSoundConfig.OpenCloseSoundDir;



                //3个交易指令下达		
                case PlayFlag.PlayInstructAdd:
                    return "./Resource/sound/指令下达.wav";
                case PlayFlag.PlayInstructRejected:
                    return "./Resource/sound/指令驳回.wav";
                case PlayFlag.PlayInstructTrade:
                    return "./Resource/sound/指令成交.wav";

                //指令完成
                case PlayFlag.PlayInstructFinished:
                    return "./Resource/sound/指令完成.wav";
                //价格预警		
                case PlayFlag.PlayWarnning:
                    return "./Resource/sound/价格预警.wav";
                //自定义预警		
                case PlayFlag.PlayAlert:
                    return "./Resource/sound/预警提示.wav";


                default:
                    return "";
            }
        }
        /// <summary>
        /// Errors raised while reading the configuration are logged and swallowed here.
        /// </summary>
        public void PlayCancelSucceedSound()
        {
            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.CancelSucceedSound)
                {

                    AddPlayTask(PlayFlag.PlayCancelSucceed);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayCancelSucceedSound]");
            }

        }
        public void PlayTradeSound()
        {
            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.TradeSound)
                {

                    AddPlayTask(PlayFlag.PlayBusiness);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayTradeSound]");
            }
        }

        /// <summary>
        /// This method has no try block, so an exception from the configuration reaches the caller.
        /// </summary>
        public void PlayMdDisconnectedSound()
        {
            if (ConfigManager.GetInstance().TradeSoundConfig.MdDisconnectedSound)
            {
                AddPlayTask(PlayFlag.PlayMdDisconnected);
            }
        }

        public void PlayTradeDisconnectedSound()
        {
            if (ConfigManager.GetInstance().TradeSoundConfig.TradeDisconnectedSound)
            {
                AddPlayTask(PlayFlag.PlayTradeDisconnected);
            }
        }

        public void PlayOpenCloseSound()
        {
            if (ConfigManager.GetInstance().TradeSoundConfig.OpenCloseSound)
            {
                AddPlayTask(PlayFlag.PlayOpenClose);
            }
        }

        public void PlayEntrustSucceed()
        {
            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.EntrustSucceed)
                { 
                   AddPlayTask(PlayFlag.PlayEntrustSucceed);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayEntrustSucceed]");
            }
        }

        public void PlayEntrustFailed()
        {
            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.EntrustFailed)
                { 
                   AddPlayTask(PlayFlag.PlayEntrustFailed);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayEntrustFailed]");
            }
        }

        /// <summary>
        /// Queued without checking any configuration switch.
        /// </summary>
        public void PlayPriceTriggered()
        {

            AddPlayTask(PlayFlag.PlayWarnning);

        }
        public void PlayAlertSound()
        {
            AddPlayTask(PlayFlag.PlayAlert);
        }


        public void PlayInstructAdd()
        {
            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.InstructAdd)
                {
                    AddPlayTask(PlayFlag.PlayInstructAdd);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayInstructAddFailed]");
            }
        }

        public void PlayInstructRejected()
        {

            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.InstructRejected)
                {
                    AddPlayTask(PlayFlag.PlayInstructRejected);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayInstructRejectedFailed]");
            }
        }
        public void PlayInstructFinished()
        {

            try
            {
                if (ConfigManager.GetInstance().TradeSoundConfig.InstructFinished)
                {
                    AddPlayTask(PlayFlag.PlayInstructFinished);
                }
            }
            catch (Exception ex)
            {
                NLogger.LogSysInfo(ex, "[PlayInstructFinishedFailed]");
            }
        }
        /// <summary>
        /// Runs only on playThread. The first request for a path opens, starts and caches a player;
        /// later requests for that path reuse it.
        /// </summary>
        void Play(string uri)
        {
            PlayInfo playInfo;
            long currentTime = DateTime.Now.Ticks;
            if (existMedia.TryGetValue(uri, out playInfo))
            {
                // Rewinds when more than 300 ms have passed since the last start, or when the
                // clock has moved back. Example: for a sound started at t, a request at t+200 ms
                // is ignored and one at t+400 ms rewinds the player; Play is not called again.
                if (currentTime - playInfo.LastPlayTime > TimeSpan.TicksPerMillisecond * 300 || currentTime < playInfo.LastPlayTime)//日期时间相隔300毫秒
                {
                    playInfo.MediaPlayer.Position = new TimeSpan(0);
                    playInfo.LastPlayTime = currentTime;
                }
                return;
            }
            PlayInfo info = new PlayInfo();
            info.MediaPlayer = new MediaPlayer();
            // The path is passed as a relative URI.
            info.MediaPlayer.Open(new Uri(uri, UriKind.Relative));
            info.LastPlayTime = currentTime;
            // Cached before Play starts, so the next request for this path takes the rewind
            // branch.
            existMedia.TryAdd(uri, info);
            info.MediaPlayer.Play();

        }
        /// <summary>
        /// Skips a flag that is already waiting, so a burst of the same event is queued once.
        /// Contains here is the LINQ extension, which enumerates a snapshot of the queue.
        /// </summary>
        void AddPlayTask(PlayFlag flag)
        {
            if (!playColl.Contains(flag))
            {
                playColl.TryAdd(flag);
            }
        }
    }
}
