// Bootstrapper imports this namespace; no type of the code is declared in it.
namespace TeldeRex.Views
{
}
