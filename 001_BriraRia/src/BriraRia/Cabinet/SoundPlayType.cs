namespace BriraRia.Cabinet
{
    /// <summary>
    /// 声音播放类型
    /// </summary>
    public enum SoundPlayType
    {
        /// <summary>
        /// Continue is 0, so an unset field means continuous playback.
        /// </summary>
        Continue,    //一直播放
        Once,    //播放一次
        Close    //播放停止
    }
}
