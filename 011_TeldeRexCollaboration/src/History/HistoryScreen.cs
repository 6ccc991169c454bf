/*
 * Screen history entry adding a name, a text command, an order, a link id and a duplicated screen
 * id.
 */
namespace TeldeRex.Collaboration.History
{
    public class HistoryScreen : HistoryBase
    {
        public string ScreenName { get; set; }
        public string Command { get; set; }
        public int Order { get; set; }
        public string LinkId { get; set; }
        public string DuplicatedScreenId { get; set; }
    }
}
