/*
 * Empty args for the "StartProjectSave" server call, which sends no data.
 */
using System;

namespace SignalRProxies
{
    public class StartProjectSaveEventArgs:EventArgs
    {

    }
}
