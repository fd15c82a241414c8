/*
 * Base class for a sequence of application states. Subclasses fill States and call RequestStart,
 * which raises WantsToStart with the given data wrapped in ApplicationDataEventArgs, or does
 * nothing when no handler is attached.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
    using System;
    using System.Collections.Generic;

    internal class ApplicationStateSequence : IApplicationStateSequence
    {
        public IList<IApplicationState> States { get; protected set; }

        public event EventHandler<ApplicationDataEventArgs> WantsToStart;

        protected void RequestStart(IApplicationData appData)
        {
            var handler = WantsToStart;
            if(handler != null)
                handler(this, new ApplicationDataEventArgs(appData));
        }
    }
}
