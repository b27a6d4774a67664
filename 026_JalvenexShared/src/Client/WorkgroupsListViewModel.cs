/*
 * Declares the workgroup list screen model. It exposes observable loading, error and name-id
 * pairs, a subject raised on selection, and reload and select commands taking optional search and
 * cache arguments.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Jalvenex.Shared.Utils;
using Jalvenex.Shared.ViewModels;
using PlatformSDK.Core;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.Client
{
    public interface WorkgroupsListViewModel : ScreenTrackable
    {
        Variable<bool> Loading { get; }
        Variable<Exception> Error { get; }
        Variable<List<(string name, long id)>> Clients { get; }

        Subject<Unit> ClientSelected { get; }

        void Reload(string searchCriteria = null, bool resetCache = false);
        void Select(long clientId);
    }
}
