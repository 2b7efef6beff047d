/*
 * Gives HTTP-calling services one wrapper that logs each call by caller name. On any exception it
 * sends the message and stack to Application Insights, logs the error, then rethrows it unchanged.
 */
using BlazorApplicationInsights;
using Microsoft.Extensions.Logging;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace QuaneRix.SurveyResponder.Shared.Services
{
  public abstract class ServiceBase
  {
    private readonly ILogger _logger;
    protected readonly IApplicationInsights _appInsights;

    protected ServiceBase(ILogger logger, IApplicationInsights applicationInsights)
    {
      _logger = logger;
      _appInsights = applicationInsights;
    }

    /// <summary>
    /// CallerMemberName fills caller with the invoking method's name, e.g. GetSurveyAsync, when the
    /// argument is omitted.
    /// </summary>
    protected async Task<TResponse> ExecuteAsync<TResponse>(Func<Task<TResponse>> func, [CallerMemberName] string caller = "")
    {
      _logger.LogDebug("debug: ExecuteAsync for " + caller);
      try
      {
        return await func.Invoke();
      }
      catch (Exception exc)
      {
        _appInsights.TrackException(new Error()
        {
          Message = exc.Message,
          Stack = exc.StackTrace
        }, null, null, null);
        _logger.LogError(exc, "Error in ExecuteAsync for " + caller);
        // A bare throw keeps the original stack trace, so callers must still handle the exception.
        throw;
      }
    }
  }
}
