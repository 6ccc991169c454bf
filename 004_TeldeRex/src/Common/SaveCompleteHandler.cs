namespace TeldeRex.Common
{
    /// <summary>
    /// sobytie zavershenia cohranenia proekta
    /// </summary>
    /// <param name="message">poiasnitelnoe soobshenie</param>
    public delegate void SaveCompleteHandler(object sender, string message);
}
