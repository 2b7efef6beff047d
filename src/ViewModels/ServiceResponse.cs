/*
 * Result envelope for service calls: a Success flag plus a message list, with a generic form that
 * adds a payload. The factory methods always create a non-null Messages list, empty on success and
 * holding the single message on failure.
 */
using System.Collections.Generic;

namespace QuaneRix.SurveyResponder.Shared.ViewModels
{
    public class ServiceResponse
    {
        public static ServiceResponse Succeed()
        {
            return new ServiceResponse
            {
                Success = true,
                Messages = new List<string>()
            };
        }

        public static ServiceResponse Fail(string message)
        {
            return new ServiceResponse
            {
                Success = false,
                Messages = new List<string>() { message }
            };
        }
        public bool Success { get; set; }
        /// <summary>
        /// Objects built by deserialization or by initializers rather than by the factories can
        /// leave Messages null.
        /// </summary>
        public List<string> Messages { get; set; }
    }

    /// <summary>
    /// Adds a payload; the inherited Fail is hidden with new so callers get the typed result.
    /// </summary>
    public class ServiceResponse<T> : ServiceResponse
    {
        public static ServiceResponse<T> Succeed(T payload)
        {
            return new ServiceResponse<T>
            {
                Success = true,
                Messages = new List<string>(),
                Payload = payload
            };
        }

        /// <summary>
        /// Fail sets Payload to default(T), e.g. null for reference types or 0 for int, so check
        /// Success before reading it.
        /// </summary>
        public static new ServiceResponse<T> Fail(string message)
        {
            return new ServiceResponse<T>
            {
                Success = false,
                Messages = new List<string>() { message },
                Payload = default(T)
            };
        }
        public T Payload { get; set; }

    }
}
