/*
 * Empty args for the "ProjectSaved" server call, which sends no data.
 */
using System;

namespace SignalRProxies
{
    public class ProjectSavedEventArgs:EventArgs
    {

    }
}
