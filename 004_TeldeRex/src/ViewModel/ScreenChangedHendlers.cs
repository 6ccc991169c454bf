namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Sobytie "Izmenilsia ekran"
    /// </summary>
    /// <param name="screenLinkID">id ссылки на новый ekran</param>
    public delegate void ScreenChangedHandler(string screenLinkID);
}
