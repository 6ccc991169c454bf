/*
 * Navigates by url, back and forward, and Updatenavigator receives a NavigationService.
 */
using System.Windows.Navigation;

namespace Common.IServices
{
    public interface INavigationService
    {
        void Updatenavigator(NavigationService navigationService);

        void Navigate(string url);

        void Back();

        void Forward();
    }
}
