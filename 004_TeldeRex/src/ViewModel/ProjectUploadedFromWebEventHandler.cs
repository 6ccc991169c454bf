namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Sobytie "Proekt zagryzhen s WEB"
    /// </summary>
    /// <param name="sender">Отправитель</param>
    /// <param name="projectId">id zagryzhenonogo proekta</param>
    public delegate void ProjectUploadedFromWebEventHandler(object sender, string projectId);
}
