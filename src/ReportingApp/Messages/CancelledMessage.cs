/*
 * Defines five message classes. Three carry no data, PushFailedMessage carries the exception, and
 * PushSucceededMessage carries a count.
 */
namespace ReportingApp.Messages
{
    public class CancelledMessage
    {
        public CancelledMessage() { }
    }

    public class StartLongRunningTaskMessage
    {
        public StartLongRunningTaskMessage() { }
    }

    public class StopLongRunningTaskMessage
    {
        public StopLongRunningTaskMessage() { }
    }

    public class PushFailedMessage
    {
        public PushFailedMessage() { }
        public System.Exception Exception { get; set; }
    }

    public class PushSucceededMessage
    {
        public PushSucceededMessage() { }
        public int Count { get; set; }
    }
}
