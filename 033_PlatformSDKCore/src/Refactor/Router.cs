/*
 * Routes a route value within a context, with optional named object parameters.
 */
using System.Collections.Generic;

namespace PlatformSDK.Core.Refactor
{
    public interface Router<R, T>
    {
        void Route(R route, T context, Dictionary<string, object> parameters = null);
    }
}
