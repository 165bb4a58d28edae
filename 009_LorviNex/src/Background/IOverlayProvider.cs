/*
 * Defines disposable overlay sources that report overlay changes through a single event.
 */
using System;
using VideoOS.Platform.Client;

namespace LorviNex.Background
{
    public interface IOverlayProvider : IDisposable
    {
        event EventHandler<OverlayEventArgs> OverlayEvent;
    }
}
