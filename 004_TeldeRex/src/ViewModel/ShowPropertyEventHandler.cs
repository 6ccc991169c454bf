using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Sobytie "Pokazat svoistva objekta"
    /// </summary>
    /// <param name="contol">Объект, чьи свойства показать</param>
    public delegate void ShowPropertyHandler(BaseElement contol);
}
