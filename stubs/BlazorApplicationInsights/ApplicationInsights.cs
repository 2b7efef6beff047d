// Stand-in for the BlazorApplicationInsights package, which no registry here serves: only the
// members the library calls. The real package hands telemetry to the browser's Application
// Insights script; ConsoleApplicationInsights keeps what it is sent and writes it to standard output.
namespace BlazorApplicationInsights;

public enum SeverityLevel
{
    Information
}

/// <summary>
/// An exception as telemetry sees it.
/// </summary>
public class Error
{
    public string? Message { get; set; }
    public string? Stack { get; set; }
}

public interface IApplicationInsights
{
    void TrackException(Error error, string? id, SeverityLevel? severityLevel, Dictionary<string, object>? properties);
    Task TrackTrace(string message, SeverityLevel? severityLevel, Dictionary<string, object>? properties);
}

/// <summary>
/// Keeps each trace and exception and writes it to standard output.
/// </summary>
public class ConsoleApplicationInsights : IApplicationInsights
{
    public List<Error> Exceptions { get; } = new();
    public List<string> Traces { get; } = new();

    public void TrackException(Error error, string? id, SeverityLevel? severityLevel, Dictionary<string, object>? properties)
    {
        Exceptions.Add(error);
        Console.WriteLine($"[telemetry] exception: {error.Message}");
    }

    public Task TrackTrace(string message, SeverityLevel? severityLevel, Dictionary<string, object>? properties)
    {
        Traces.Add(message);
        Console.WriteLine($"[telemetry] trace ({severityLevel}): {message}");
        return Task.CompletedTask;
    }
}
