namespace TeldeRex.Dialogs
{
    /// <summary>
    /// Hendler sowbytiia sohranenia proekta v web
    /// </summary>
    public delegate void SaveInWebEventHendler(object sender, string email,bool updateCurrent);
}
