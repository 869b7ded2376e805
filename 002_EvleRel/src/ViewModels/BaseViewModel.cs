/*
 * Gives view models a bindable title, API accessor lookup, model validation and a retry wrapper
 * for asynchronous work. HandlePossibleExceptionAsync runs a callback under a Polly retry policy.
 * Between attempts, an ApiException with ErrorCode 401 triggers a token refresh, and any other
 * failure is collected. After the last attempt, a 401 sends the app to the login route, and
 * anything else is reported as one aggregate. NotifyDataSetChanged must be overridden before use,
 * because the base version throws.
 */
using IxtaTia.Client;
using SolviRo.Common;
using EvleRel.Connect;
using EvleRel.Router;
using EvleRel.Utils;
using EvleRel.ViewModels.UserProfile;
using Ralmero.Forms;
using Ralmero.Forms.ViewModels;
using Polly;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace EvleRel.ViewModels
{
    public class BaseViewModel : ViewModel
    {
        private string _title;

        public string Title
        {
            get { return _title; }

            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Delegates to the shared ApiFactory singleton, so every view model gets its accessors
        /// from the same factory.
        /// </summary>
        public TAccessor GetApi<TAccessor>() where TAccessor : IApiAccessor
        {
            return ApiFactory.Instance.GetApi<TAccessor>();
        }

        protected (bool IsValid, string Message) ValidateModel(GalnotoModel model)
        {
            // A new ModelValidator is built for each call, and its validity flag and message are
            // returned unchanged.
            return new ModelValidator().ValidateModel(model);
        }

        /// <summary>
        /// Wraps the async version for event and command handlers; callers cannot await this one,
        /// so use HandlePossibleExceptionAsync where later steps depend on the outcome.
        /// </summary>
        public async void HandlePossibleException(Func<Task> callback, Action<Exception> exceptionOccured = null)
        {
            await HandlePossibleExceptionAsync(callback, exceptionOccured);
        }

        public async Task HandlePossibleExceptionAsync(Func<Task> callback, Action<Exception> exceptionOccured = null)
        {
            // Retry three times whenever an error occurs
            var exceptions = new List<Exception>();

            // Handle<Exception> matches every exception, so any failure, a 401 included, is
            // retried up to POLLY_POLICY_RETRY_COUNT times; ExecuteAndCaptureAsync returns the
            // outcome instead of throwing.
            var retryResult = await Policy
                .Handle<Exception>()
                .Or<ApiException>(ex => ex.ErrorCode != 401)
                .RetryAsync(Constants.POLLY_POLICY_RETRY_COUNT, async (exception, retryCount) =>
                {
                    // A 401 is answered by refreshing tokens before the next attempt; a failed
                    // refresh is swallowed so the retry still runs.
                    if ((exception as ApiException)?.ErrorCode == 401)
                    {
                        try
                        {
                            await AuthApi.Instance.RefreshTokens();
                        }
                        catch
                        {
                            // nothing to do
                        }
                    }
                    else
                    {
                        // Only non-401 failures are collected here; the last attempt never reaches
                        // onRetry, so its exception is added below.
                        exceptions.Add(exception);
                    }

                })
                .ExecuteAndCaptureAsync(callback);

            // Only a failure that outlasted every retry reaches this branch; on success the
            // collected exceptions are simply discarded.
            if (retryResult.Outcome == OutcomeType.Failure)
            {
                // When the final attempt was a 401, the earlier collected exceptions are dropped
                // and nothing is reported; the router is given no navigation service here.
                if ((retryResult.FinalException as ApiException)?.ErrorCode == 401)
                {
                    // not authorized
                    await ApplicationRouter.Instance.HandleUriAsync("/Login", null);
                }
                else
                {
                    // Exceptions from the earlier attempts and the final one are wrapped, so the
                    // callback and the error reporter get one aggregate.
                    exceptions.Add(retryResult.FinalException);
                    var aggregateEx = new AggregateException(exceptions);

                    // The caller's handler sees the aggregate before the central error report is
                    // made.
                    exceptionOccured?.Invoke(aggregateEx);

                    ErrorHandler.Instance.ReportError(aggregateEx);
                }
            }
        }

        /// <summary>
        /// The base version always throws; SidebarMenuViewModel overrides it to reload its profile.
        /// </summary>
        public virtual void NotifyDataSetChanged()
        {
            throw new InvalidOperationException("You have to implement NotifyDataSetChanged() in your ViewModel yourself before you use it.");
        }
    }
}
