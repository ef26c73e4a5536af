// Stand-in for the Awesomium browser engine, which no registry serves: it renders nothing
// and writes the scripts it is asked to run to standard output.
using System;

namespace Awesomium.Core
{
    public class WebSession
    {
    }

    public class WebPreferences
    {
        public bool SmoothScrolling { get; set; }
        public bool WebGL { get; set; }
        public bool EnableGPUAcceleration { get; set; }
        public bool FileAccessFromFileURL { get; set; }
        public bool UniversalAccessFromFileURL { get; set; }
    }

    public static class WebCore
    {
        public static WebSession CreateWebSession(string dataPath, WebPreferences preferences)
        {
            return new WebSession();
        }
    }
}

namespace Awesomium.Windows.Forms
{
    public class WebControl : System.Windows.Forms.Control
    {
        public Awesomium.Core.WebSession WebSession { get; set; }
        public Uri Source { get; set; }

        public void ExecuteJavascript(string script)
        {
            Console.WriteLine(script);
        }
    }
}
