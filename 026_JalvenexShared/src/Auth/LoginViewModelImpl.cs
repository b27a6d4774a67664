/*
 * Runs a stepwise login form. State holds a flags value of the visible steps (BaseUrl, UserName,
 * Password) plus Loading and Error, together with the current exception. NextEnabled says whether
 * Next may proceed, DataUpdated tells the view to re-read the fields, and Authorized fires after a
 * password login succeeds. Next validates the visible fields and sends a request chosen by the
 * furthest visible step. It then either reveals the following step or adds the Error flag. Setting
 * any field recomputes NextEnabled, and analytics Start, Finish and Error bracket the login
 * request.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Jalvenex.Shared.User.Session;
using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Network;
using System.Diagnostics;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Constants;

namespace Jalvenex.Shared.Auth
{
    public class LoginViewModelImpl : LoginViewModel, ScreenTrackable
    {
        private readonly AuthManager authService;
        private readonly NetworkConnection networkService;
        private readonly PlatformSDK.Core.Analytics.Analytics analytics;
        private readonly UserSession userSession;
        private readonly SetUserProperty setUserProperty;

        private string baseUrl;
        private string username;
        private string password;

        public string TrackingName => "Login";

        public LoginViewModelImpl(
            AuthManager authService,
            NetworkConnection networkService,
            UserSession userSession,
            PlatformSDK.Core.Analytics.Analytics analytics,
            SetUserProperty setUserProperty
            )
        {
            this.authService = authService;
            this.networkService = networkService;
            this.analytics = analytics;
            this.userSession = userSession;
            this.setUserProperty = setUserProperty;

            // The form starts with only the BaseUrl step visible and no error.
            State = new Variable<(LoginViewState, Exception)>((LoginViewState.BaseUrl, null));
            NextEnabled = new Variable<bool>(false);
            DataUpdated = new Subject<Unit>();
            Authorized = new Subject<Unit>();
        }

        public string BaseUrl
        {
            get
            {
                return baseUrl;
            }
            set
            {
                baseUrl = value;
                UpdateNextEnabled();
            }
        }

        public string Username
        {
            get { return username; }
            set
            {
                username = value;
                UpdateNextEnabled();
            }
        }

        public string Password { get {
                return password;
            } set {
                password = value;
                UpdateNextEnabled();

            } }

        public Variable<(LoginViewState, Exception)> State { get; }

        public Variable<bool> NextEnabled { get; }

        public Subject<Unit> DataUpdated { get; }

        public Subject<Unit> Authorized { get; }

        /// <summary>
        /// Seeds the form from the base URL stored in the session and clears the other fields.
        /// </summary>
        public void Setup()
        {
            ResetDataWithBaseUrl(userSession.BaseUrl);
        }

        /// <summary>
        /// With autofill on, every field including the URL is cleared, so TryAutoFill fills them
        /// with preset values on the next Next.
        /// </summary>
        public void OnOptionsChanged()
        {
            if (Autofill)
            {
                ResetDataWithBaseUrl(null);
            }

            UpdateNextEnabled();
        }

        /// <summary>
        /// Each property assignment recomputes NextEnabled against the state as it was before the
        /// reset. The state is then reset to the BaseUrl step, with UserName added when a URL is
        /// present.
        /// </summary>
        private void ResetDataWithBaseUrl(string newBaseUrl)
        {
            BaseUrl = newBaseUrl;
            Username = string.Empty;
            Password = string.Empty;

            State.OnNextIfChanged((LoginViewState.BaseUrl, null));
            if (!string.IsNullOrEmpty(BaseUrl))
            {
                State.OnNextIfChanged((LoginViewState.BaseUrl | LoginViewState.UserName, null));
            }
            DataUpdated.OnNext(Unit.Default);
            CheckIfRefreshTokenExpired();
        }

        /// <summary>
        /// The session flag is cleared here, so the expiry message shows once. It is added as an
        /// Error on top of whatever steps are currently visible.
        /// </summary>
        private void CheckIfRefreshTokenExpired()
        {
            if (userSession.RefreshTokenExpired)
            {
                userSession.RefreshTokenExpired = false;
                var currentState = State.Value.Item1;
                State.OnNextIfChanged((currentState | LoginViewState.Error, new Exception(Strings.RefreshTokenExpired)));
            }
        }

        /// <summary>
        /// Any visible step with an empty field disables Next unless autofill is on. For example,
        /// state BaseUrl|UserName with a URL set and an empty username gives false.
        /// </summary>
        private void UpdateNextEnabled()
        {
            var currentState = State.Value.Item1;
            if (currentState.HasFlag(LoginViewState.BaseUrl)
                && string.IsNullOrEmpty(BaseUrl)
                && !Autofill)
            {
                NextEnabled.OnNextIfChanged(false);
                return;
            }

            if (currentState.HasFlag(LoginViewState.UserName)
                && string.IsNullOrEmpty(Username)
                && !Autofill)
            {
                NextEnabled.OnNextIfChanged(false);
                return;
            }

            if (currentState.HasFlag(LoginViewState.Password)
                && string.IsNullOrEmpty(password)
                && !Autofill)
            {
                NextEnabled.OnNextIfChanged(false);
                return;
            }

            NextEnabled.OnNextIfChanged(true);
        }

        /// <summary>
        /// Loading is added while the current error is kept. An exception thrown by Validate ends
        /// the sequence in OnError, so no request is sent.
        /// </summary>
        public void Next()
        {
            if (!NextEnabled.Value)
            {
                return;
            }

            TryAutoFill();

            var (currentState, currentError) = State.Value;
            State.OnNextIfChanged((currentState | LoginViewState.Loading, currentError));

            Observable.Return(Unit.Default)
                .Do(_ => { })
                .Do(Validate)
                .FromTask(
                    TrySendRequest,
                    CheckResponse
                    )
                .Subscribe(
                    OnSuccess,
                    OnError
                );
        }

        /// <summary>
        /// Calls to this method are compiled only when the PRERELEASE symbol is defined. Where
        /// autofill applies, it fills empty visible fields from the selected preset environment and
        /// the default credentials, then raises DataUpdated so the view shows them.
        /// </summary>
        [Conditional("PRERELEASE")]
        private void TryAutoFill()
        {
            if (!Autofill)
            {
                return;
            }

            var currentState = State.Value.Item1;
            if (currentState.HasFlag(LoginViewState.BaseUrl)
                && string.IsNullOrEmpty(BaseUrl))
            {
                BaseUrl = DebugPresetRemotes.SelectedEnvironment.ServerRoot;
            }

            if (currentState.HasFlag(LoginViewState.UserName)
                && string.IsNullOrEmpty(Username))
            {
                Username = Global.DefaultCredentials.Username;
            }

            if (currentState.HasFlag(LoginViewState.Password)
                && string.IsNullOrEmpty(Password))
            {
                Password = Global.DefaultCredentials.Password;
            }

            DataUpdated.OnNext(Unit.Default);
        }

        /// <summary>
        /// Only the fields of visible steps are checked, and the password step also requires a
        /// network connection. The URL is cached in the session before later checks run, so it is
        /// stored even if the username check then fails. Error and its exception are cleared at the
        /// end, while Loading stays set.
        /// </summary>
        private void Validate(Unit unit)
        {
            var currentState = State.Value.Item1;
            if (currentState.HasFlag(LoginViewState.BaseUrl))
            {
                CheckValidBaseUrl();
                CacheBaseUrl();
            }
            if (currentState.HasFlag(LoginViewState.UserName))
            {
                CheckValidEmail();
            }

            if (currentState.HasFlag(LoginViewState.Password))
            {
                CheckValidPassword();
                CheckInternetConnection();
            }

            State.OnNextIfChanged((currentState & ~LoginViewState.Error, null));
        }

        private void CheckValidBaseUrl()
        {
            if (string.IsNullOrEmpty(BaseUrl))
            {
                throw new Exception("URL field cannot be empty, please enter it to access EFM.");
            }
            if (!Uri.IsWellFormedUriString(BaseUrl, UriKind.RelativeOrAbsolute))
            {
                throw new Exception(Strings.LoginBadUrl);
            }

            var uri = new Uri(BaseUrl, UriKind.RelativeOrAbsolute);
            if (uri.IsAbsoluteUri && uri.Scheme != Uri.UriSchemeHttps)
            {
                throw new Exception("Application does not support '" + uri.Scheme + "' protocol, please use another URL or contact your system administrator.");
            }
        }

        private void CacheBaseUrl()
        {
            var uri = new Uri(BaseUrl, UriKind.RelativeOrAbsolute);
            if (!uri.IsAbsoluteUri)
            {
                uri = new Uri(Uri.UriSchemeHttps + Uri.SchemeDelimiter + uri.OriginalString);
            }

            userSession.SetBaseUrl(uri.OriginalString.TrimEnd('/'));
        }

        private void CheckInternetConnection()
        {
            if (!networkService.CanConnectToNetwork())
            {
                throw new Exception(Strings.LoginNetworkUnreachable);
            }
        }

        private void CheckValidEmail()
        {
            if (string.IsNullOrEmpty(Username))
            {
                throw new Exception("Please, enter you email.");
            }
        }

        private void CheckValidPassword()
        {
            if (string.IsNullOrEmpty(Password))
            {
                throw new Exception("Please, enter you password.");
            }
        }

        /// <summary>
        /// The password step takes priority and starts the analytics load timer right before
        /// logging in. The username step only validates the username. With just the URL step
        /// visible, a completed task with a default response is returned.
        /// </summary>
        private Task<AuthResponse> TrySendRequest(Unit unit)
        {
            var currentState = State.Value.Item1;
            if (currentState.HasFlag(LoginViewState.Password))
            {
                analytics.Start("ViewModels", "LoginViewModel", "", null);
                return authService.LoginAsync(Username, Password);
            }
            if (currentState.HasFlag(LoginViewState.UserName))
            {
                return authService.ValidateUsernameAsync(Username);
            }

            return Task.FromResult<AuthResponse>(default);
        }

        /// <summary>
        /// The response is ignored and only its completion matters.
        /// </summary>
        private static Unit CheckResponse(AuthResponse response)
        {
            return Unit.Default;
        }

        /// <summary>
        /// The new state is built from scratch, which drops Loading and Error. Each visible step
        /// reveals the next: BaseUrl becomes BaseUrl|UserName, BaseUrl|UserName becomes all three
        /// steps, and all three stay as they are. Authorized and the analytics Finish happen before
        /// State is updated.
        /// </summary>
        private void OnSuccess(Unit unit)
        {
            var currentState = State.Value.Item1;
            var newState = LoginViewState.BaseUrl;

            if (currentState.HasFlag(LoginViewState.BaseUrl))
            {
                newState |= LoginViewState.UserName;
            }

            if (currentState.HasFlag(LoginViewState.UserName))
            {
                newState |= LoginViewState.Password;
            }

            if (currentState.HasFlag(LoginViewState.Password))
            {
                newState |= LoginViewState.Password;
                Authorized.OnNext(Unit.Default);
                analytics.Finish("ViewModels", "LoginViewModel", "", new Dictionary<string, string>{ { "BaseUrl", BaseUrl ?? "" } });
                setUserProperty.EfmUrl(BaseUrl);
            }

            State.OnNextIfChanged((newState, null));
            UpdateNextEnabled();
        }

        /// <summary>
        /// Reachability failures are replaced by a friendlier message. Every failure, including a
        /// validation failure on an earlier step, is sent as an analytics error before Loading is
        /// swapped for Error.
        /// </summary>
        private void OnError(Exception exception)
        {
            var current = State.Value.Item1;
            var transformedException = exception;

            if (exception is NetworkReachabilityException || exception is ServerIsUnreachableException)
            {
                transformedException = new Exception(Strings.LoginUrlNotFound);
            }
            analytics.Error("ViewModels", "LoginViewModel", "", new Dictionary<string, string> { { "BaseUrl", BaseUrl ?? "" } }, transformedException);
            State.OnNextIfChanged(((current & ~LoginViewState.Loading) | LoginViewState.Error, transformedException));
        }

        /// <summary>
        /// UserName is hidden only when Password is also hidden, and BaseUrl is never removed. For
        /// example, state BaseUrl|UserName|Password with both fields empty and except=UserName
        /// gives BaseUrl|UserName.
        /// </summary>
        public void HideEmptyFieldsExcept(LoginViewState except)
        {
            var (currentStep, currentException) = State.Value;
            if (string.IsNullOrEmpty(Password)
                && !except.HasFlag(LoginViewState.Password))
            {
                currentStep &= ~LoginViewState.Password;
                if (string.IsNullOrEmpty(Username) && !except.HasFlag(LoginViewState.UserName))
                {
                    currentStep &= ~LoginViewState.UserName;
                }
            }

            State.OnNextIfChanged((currentStep, currentException));
            UpdateNextEnabled();
        }

        /// <summary>
        /// Read from the global debug settings on every access.
        /// </summary>
        private static bool Autofill => Global.Debug.AutofillCredentials;
    }
}
