namespace TeldeRex.Common
{
    /// <summary>
    /// handler sobytiia sohraneniia proekta
    /// </summary>
    /// <param name="sender">Отправитель</param>
    /// <param name="rezult">rezultat sohraneniia</param>
    /// <param name="message">poiasnitelnoe soobshenie</param>
    public delegate void ProjectSavedEventHandler(object sender, bool rezult, string message);
}
