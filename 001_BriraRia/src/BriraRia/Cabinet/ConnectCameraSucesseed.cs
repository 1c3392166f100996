namespace BriraRia.Cabinet
{
    /// <summary>
    /// Raised by Tab_Camera once the camera is connected.
    /// </summary>
    public delegate void ConnectCameraSucesseed();
}
