/*
 * Base class for one step in a sequence. Subclasses set Layouts and override the empty OnBegin and
 * OnFinish hooks. They call the protected Request methods to raise Next, Prev or Cancel, which
 * asks the host to move on, go back or abort.
 */
namespace Rendario.Applications.Perseus.Plugin.XT.Plugin
{
    using Rendario.Applications.Perseus.Plugin.Interfaces;
    using Rendario.Applications.Perseus.Plugin.Interfaces.Services;
    using System;
    using System.Collections.Generic;

    internal class ApplicationState : IApplicationState
    {
        public IList<ILayout> Layouts { get; protected set; }

        public event EventHandler Next;
        public event EventHandler Prev;
        public event EventHandler Cancel;

        public ApplicationState() { }

        public virtual void OnBegin(IApplicationData data, bool hasPrev, bool hasNext, bool isUndo = false)
        { }

        public virtual void OnFinish(bool isUndo = false)
        { }

        protected void RequestNext()
        {
            // Reading the event into a local before the null check keeps the call from racing with
            // a handler that unsubscribes in between.
            var handler = Next;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected void RequestPrev()
        {
            var handler = Prev;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected void RequestCancel()
        {
            var handler = Cancel;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
