/*
 * Requires implementers to expose, through Initialized, a task that yields a boolean.
 */
using System.Threading.Tasks;

namespace TeldeRex.Utils
{
    internal interface IInitializable
    {
        Task<bool> Initialized { get; }
    }
}
