/*
 * Holds the relative endpoint paths of the service's version 2 API. Each constant is the shared
 * prefix plus an action name, and Client appends it to its base address.
 */
namespace PrilaRen.Api
{
    class Actions
    {
        private const string v2 = "apis/v2/";
        public const string Send = v2 + "send";
        public const string QueryInbox = v2 + "queryInbox";
        public const string QueryOutbox = v2 + "queryOutbox";
        public const string Receive = v2 + "receive";
        public const string NotifyImport = v2 + "notifyimport";
        public const string MarkPaid = v2 + "markPaid";
        public const string DocumentAction = v2 + "documentAction";
        public const string QueryDocumentProcessStatusOutbox = v2 + "queryDocumentProcessStatusOutbox";
    }
}
