// Stand-in for the Heyzap ads SDK: one kind of ad. After Start, Fetch makes one ad ready; Show
// uses it up. Tell passes a state to the listener, as the SDK would.
namespace Heyzap
{
    public class AdKind
    {
        readonly string name;
        bool ready;
        internal System.Action<string, string> listener;

        internal AdKind(string name)
        {
            this.name = name;
        }

        public void Tell(string adState)
        {
            System.Console.WriteLine("Heyzap " + name + " " + adState);
            if (listener != null)
                listener(adState, "");
        }

        internal void Fetch()
        {
            ready = HeyzapAds.started;
            Tell(ready ? "available" : "fetch_failed");
        }

        internal bool IsAvailable()
        {
            return ready;
        }

        internal void Show()
        {
            if (!ready)
                return;
            ready = false;
            Tell("show");
        }
    }
}
