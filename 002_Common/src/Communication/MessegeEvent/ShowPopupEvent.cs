using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    // Евент на открытие попапо
    public class ShowPopupEvent: CompositePresentationEvent<FrameworkElement>{

    }
}
