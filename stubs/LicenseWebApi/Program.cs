// Stand-in for the licence web API (the api/License/... calls of RestApiAdapter), which can't be
// had here. It stands for a licence server, so it never issues a licence: ProcessLicense always
// refuses. LogOn is a plain sign-in stand-in.
// Usage: LicenseWebApi.exe http://127.0.0.1:5080/
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LicenseWebApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            HttpListener listener = Start(args[0]);
            Console.WriteLine("Serving the licence web API stand-in on {0}; press Enter to stop.", args[0]);
            Console.ReadLine();
            listener.Stop();
        }

        /// <summary>
        /// Starts serving on the given prefix, on a background thread, until the listener stops.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() => Serve(listener)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                Answer(context);
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            object answer;
            switch (context.Request.Url.AbsolutePath)
            {
                case "/api/License/LogOn":
                    answer = Response(LogOnStatus(context.Request));
                    break;
                case "/api/License/CheckUserAccessForLicense":
                    // The technician may ask; the refusal comes where a licence would be issued.
                    answer = Response("Success");
                    break;
                case "/api/License/ProcessLicense":
                    answer = Response("UnknownError");
                    break;
                case "/api/License/LogOff":
                    answer = true;
                    break;
                default:
                    context.Response.StatusCode = (int)HttpStatusCode.NotFound;
                    context.Response.Close();
                    return;
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.Close(body, false);
        }

        private static string LogOnStatus(HttpListenerRequest request)
        {
            JObject logOn;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                logOn = JObject.Parse(reader.ReadToEnd());
            }
            if ((int?)logOn["ProtocolVersion"] != 1)
            {
                return "IncorrectProtocolVersion";
            }
            if (string.IsNullOrEmpty((string)logOn["UserName"]) || string.IsNullOrEmpty((string)logOn["Password"]))
            {
                return "AuthenticationFailed";
            }
            return "Success";
        }

        /// <summary>
        /// A LicenseResponse body: the status by name, and neither result nor response data.
        /// </summary>
        private static object Response(string status)
        {
            return new { Status = status, ResultData = (string)null, ResponseData = (byte[])null };
        }
    }
}
