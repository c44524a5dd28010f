// Stand-in for the HTTP library, written from its callers in src/: a web request done in the
// background whose Response event, and a response whose Stream event, are raised on the thread
// that started them (the window's), through System.Net.
namespace HTTP
{
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;

    public class WebRequest
    {
        public event EventHandler Response;
        public object AsyncResponse;
        public int ResponseCode;
        private HttpWebRequest request;
        private MemoryStream body = new MemoryStream();

        public WebRequest(string url)
        {
            request = (HttpWebRequest)System.Net.WebRequest.Create(url);
        }

        public string Method
        {
            set { request.Method = value; }
        }

        public string ContentType
        {
            set { request.ContentType = value; }
        }

        // The request's body, sent when the request is made.
        public Stream GetStream()
        {
            return body;
        }

        // A request that fails raises Response too, with the server's status code, or 0 with no answer.
        public void GetAsyncResponse()
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    if (body.Length > 0)
                    {
                        using (Stream requestStream = request.GetRequestStream())
                        {
                            body.WriteTo(requestStream);
                        }
                    }
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    AsyncResponse = response;
                    ResponseCode = (int)response.StatusCode;
                }
                catch (WebException e)
                {
                    HttpWebResponse failed = e.Response as HttpWebResponse;
                    ResponseCode = failed == null ? 0 : (int)failed.StatusCode;
                }
                context.Post(delegate
                {
                    if (Response != null)
                    {
                        Response(this, EventArgs.Empty);
                    }
                }, null);
            });
        }
    }

    public class WebResponse
    {
        public event EventHandler Stream;
        public object Value;
        public string AsyncString = "";

        public void GetAsyncString()
        {
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    using (StreamReader reader = new StreamReader(((System.Net.WebResponse)Value).GetResponseStream()))
                    {
                        AsyncString = reader.ReadToEnd();
                    }
                }
                catch (IOException)
                {
                }
                context.Post(delegate
                {
                    if (Stream != null)
                    {
                        Stream(this, EventArgs.Empty);
                    }
                }, null);
            });
        }

        public void Close()
        {
            ((System.Net.WebResponse)Value).Close();
        }
    }
}
