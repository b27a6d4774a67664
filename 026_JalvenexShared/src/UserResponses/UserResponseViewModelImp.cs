/*
 * Reload drives the whole load: it clears Error, raises Loading, awaits the data source, then
 * pushes header and items before lowering Loading, or on failure pushes a view-ready exception and
 * lowers Loading.
 */
using System;
using System.Collections.Generic;
using Feature.Cases.Integration;
using PlatformSDK.Core;

namespace Jalvenex.Shared.UserResponses
{
    /// <summary>
    /// Loads one survey response (by its unique id) into Header and Responses, with Loading and
    /// Error for the view.
    /// </summary>
    public class UserResponseViewModelImp : UserResponseViewModel
    {
        private readonly long uniqueId;
        private readonly ResponseDataSource dataSource;

        public string TrackingName => "UserResponse";

        public Variable<UserResponseHeaderViewModel> Header { get; } = new Variable<UserResponseHeaderViewModel>(null);
        public Variable<List<UserResponseItemViewModel>> Responses { get; } = new Variable<List<UserResponseItemViewModel>>(null);
        public Variable<Exception> Error { get; } = new Variable<Exception>(null);
        /// <summary>
        /// Starts true, so a view bound before the first Reload shows the loading state.
        /// </summary>
        public Variable<bool> Loading { get; } = new Variable<bool>(true);

        public UserResponseViewModelImp(long uniqueId, ResponseDataSource dataSource)
        {
            this.uniqueId = uniqueId;
            this.dataSource = dataSource;
        }

        /// <summary>
        /// async void: every failure is caught and shown through Error.
        /// </summary>
        public async void Reload()
        {
            try
            {
                // Clears an error left from an earlier attempt, so a retry does not keep showing
                // it.
                Error.OnNext(null);
                Loading.OnNext(true);
                // With ConfigureAwait(false), the OnNext calls below may run off the caller's
                // thread, and subscribers are notified on that thread.
                var (header, responses) = await dataSource.GetUserResponseAsync(uniqueId).ConfigureAwait(false);
                Header.OnNext(header);
                Responses.OnNext(responses);
                // Lowered only after Header and Responses are set, so the view has the data before
                // loading ends.
                Loading.OnNext(false);
            }
            catch (Exception ex)
            {
                Error.OnNext(CasesIntegrator.Instance.ToExceptionForView(ex));
                Loading.OnNext(false);
            }
        }
    }
}
