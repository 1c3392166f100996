namespace BriraRia.Cabinet
{
    /// <summary>
    /// Form_LumAdjust changed a primary's luminance attenuation.
    /// </summary>
    public delegate void LumAttenuationEventHandler(object sender, LumAttenuationEventArgs Args);
}
