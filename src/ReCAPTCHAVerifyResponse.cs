/*
 * Holds a deserialized verification reply; two attributes map JSON names that differ from the
 * property names, and the other properties rely on serializer naming.
 */
using System;
using System.Text.Json.Serialization;

namespace QuaneRix.SurveyResponder.Shared
{
    public class ReCAPTCHAVerifyResponse
    {
        public bool Success { get; set; }

        [JsonPropertyName("challenge_ts")]
        public DateTime ChallengeTimestamp { get; set; }
        public string Hostname { get; set; }
        [JsonPropertyName("error-codes")]
        public string[] ErrorCodes { get; set; }
    }
}
