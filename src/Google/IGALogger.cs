/*
 * Contract for a logger of plain messages and of requests, by URL, as they start, succeed or fail.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using TenjinSDK;
namespace Google
{
    internal interface IGALogger
    {
        void log(string data);
        void logStartRequest(string url);
        void logSuccessfulRequest(string url);
        void logFailedRequest(string url, string error);
    }
}
