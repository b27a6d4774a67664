/*
 * Declares the login screen model. It holds bound URL and credential fields, an observable state
 * paired with an error, and button enablement. It also has subjects that signal authorization and
 * data updates. LoginViewState names the screen's parts as bit flags.
 */
using System;
using System.Reactive.Subjects;
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.Auth
{
    public interface LoginViewModel : ScreenTrackable
    {
        string BaseUrl { get; set; }
        string Username { get; set; }
        string Password { get; set; }

        Variable<(LoginViewState state, Exception error)> State { get; }
        Variable<bool> NextEnabled {  get; }
        Subject<System.Reactive.Unit> Authorized { get; }
        Subject<System.Reactive.Unit> DataUpdated { get; }

        void Setup();
        void Next();
        void HideEmptyFieldsExcept(LoginViewState except);
        void OnOptionsChanged();
    }
    /// <summary>
    /// Each member is its own bit, so states combine: BaseUrl | Password is 5.
    /// </summary>
    [Flags]
    public enum LoginViewState
    {
        BaseUrl     = 0b_00001,
        UserName    = 0b_00010,
        Password    = 0b_00100,
        Error       = 0b_01000,
        Loading     = 0b_10000,
    }
}
