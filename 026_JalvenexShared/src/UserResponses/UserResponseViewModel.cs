/*
 * Declares the response screen model: observable header, response items, error and loading state,
 * and a Reload command, with screen tracking.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;

using PlatformSDK.Core;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.UserResponses
{
    public interface UserResponseViewModel : ScreenTrackable
    {
        Variable<UserResponseHeaderViewModel> Header { get; }
        Variable<List<UserResponseItemViewModel>> Responses { get; }
        Variable<Exception> Error { get; }
        Variable<bool> Loading { get; }
        void Reload();
    }
}
