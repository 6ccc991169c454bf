namespace TeldeRex.Common
{
    /// <summary>
    /// handler sobytiia zagruzki proekta
    /// </summary>
    /// <param name="sender">Отправитель</param>
    /// <param name="projectId">id proekta</param>
    public delegate void  ProjectUploadEventHandler(object sender ,string projectId);
}
