/*
 * Three stack trace policies: debugging or local only, always, or never.
 */
namespace OnlineOrdering.Views
{
    public enum StackTracePolicy
    {
        OnlyWhenDebuggingOrRunningLocally,
        Always,
        Never
    }
}
