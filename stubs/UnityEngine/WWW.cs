// Stand-in for Unity's WWW: URL escaping, spaces as '+'.
using System.Net;

namespace UnityEngine
{
    public class WWW
    {
        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }
}
