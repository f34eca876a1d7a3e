/*
 * Runs external processes and sends HTTP requests synchronously for the rest of the program.
 * ExecHelper builds a Process from an ExecOpts and can redirect stdout and stderr into the
 * synchronized ExecWriteOutput fan-out. It then waits up to a timeout and returns the exit code or
 * one of its own error codes. HttpHelper.Curl turns a CurlOpts into an HttpRequestMessage, sends
 * it through an HttpClient cached per base address and blocks until the response arrives. It fills
 * a CurlResponse with status, timing and the body as text, form fields or JSON, and answers a 429
 * with a short Retry-After by calling itself once after a delay.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using System.Threading.Tasks;
using System.Threading;
using System.Diagnostics;

namespace Renbedor
{
    /// <summary>
    /// Console/Executes Programs (cmd.exe or other exe's in PATH)
    ///
    /// ExecCmd with Output and timeout
    /// </summary>
    public class ExecHelper
    {
        /// <summary>
        /// Exit status ExecCmd returns when the process is still running after TimeoutMins and is
        /// killed.
        /// </summary>
        public const int ERROR_WAIT_TIMEOUT = 258;
        /// <summary>
        /// Exit status ExecCmd returns when starting or waiting on the process throws; the
        /// exception text is written to the outputs first.
        /// </summary>
        public const int ERROR_GEN_FAILURE = 31;

        /// <summary>
        /// UTF-8 encoding that writes no byte-order mark.
        /// </summary>
        public static UTF8Encoding utf8Encoder = new UTF8Encoding(false);

        public static String HttpWebProxy = null;

        public static JavaScriptSerializer JSSerializer = new JavaScriptSerializer();

        public static Dictionary<string, HttpClient> httpClientMap = new Dictionary<string, HttpClient>();

        /// <summary>
        /// Describes the process to run and where its output goes. Setting OutputConsole or any
        /// non-null writer makes ExecCmd redirect output, and then TimeoutMins must not be zero.
        /// </summary>
        public class ExecOpts
        {
            public XmlWriter OutputXmlWriter;

            public TextWriter OutputTextStream;

            public bool OutputConsole;

            public StringBuilder OutputStringBuilder;

            public String FileName { get; set; }

            public String Arguments { get; set; }

            /// <summary>
            /// Zero starts the process through the shell and returns without waiting. A positive
            /// value is the wait limit in minutes. Zero and negative values skip all waiting, so
            /// the returned status stays 0.
            /// </summary>
            public int TimeoutMins { get; set; }

            /// <summary>
            /// Defaults run the command interpreter with no arguments, a zero timeout and every
            /// output target off.
            /// </summary>
            public ExecOpts()
            {
                this.FileName = "CMD.EXE";
                this.Arguments = "";

            }
        }


        /// <summary>
        /// Synchronized on the type because output and error lines arrive from separate threads.
        /// The lock keeps lines from the two streams from interleaving inside the shared writers.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void ExecWriteOutput(ExecOpts opts, string stdoutLine)
        {
            // The redirect events deliver null Data when a stream ends, so that end marker is
            // dropped instead of written.
            if (stdoutLine == null)
            {
                return;
            }
            if (opts.OutputConsole)
            {
                Console.WriteLine(stdoutLine);
            }
            if (opts.OutputXmlWriter != null)
            {
                // The line passes through TxtCnvrtHelper.MapToAscii and is written as XML text,
                // followed by an explicit newline because WriteString adds none.
                opts.OutputXmlWriter.WriteString(TxtCnvrtHelper.MapToAscii(stdoutLine));
                opts.OutputXmlWriter.WriteString("\n");
            }
            if (opts.OutputTextStream != null)
            {
                opts.OutputTextStream.WriteLine(stdoutLine);
            }
            if (opts.OutputStringBuilder != null)
            {
                // Lines are joined with "\n", so the builder also ends with a newline after the
                // last line.
                opts.OutputStringBuilder.Append(stdoutLine);
                opts.OutputStringBuilder.Append("\n");
            }
        }

        /// <summary>
        /// Execute CMD/Process cmdFileName with cmdArguments and capture console stdout-err
        /// </summary>
        public static int ExecCmd(ExecOpts opts)
        {
            // Returns the process exit code, ERROR_WAIT_TIMEOUT or ERROR_GEN_FAILURE. With
            // TimeoutMins at zero or below it returns 0 once the process has started, since
            // nothing waits for it.
            Process process = new Process();

            int exitStatus = 0;

            using (process)
            {
                
                // A null Arguments is replaced inside opts itself, so the caller's object is
                // modified; the error message below also concatenates it.
                if (opts.Arguments == null)
                {
                    opts.Arguments = "";
                }

                process.StartInfo = new ProcessStartInfo(opts.FileName, opts.Arguments);
                // The child inherits this program's current directory, not the executable's
                // folder.
                process.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();
                // Only fire-and-forget runs use shell execute; any nonzero timeout turns it off,
                // which redirection requires.
                process.StartInfo.UseShellExecute = opts.TimeoutMins == 0;
                
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.ErrorDialog = false;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.RedirectStandardInput = false;

                process.StartInfo.RedirectStandardError = false;
                process.StartInfo.RedirectStandardOutput = false;
                // Any one of the four output targets enables redirection of both stdout and stderr
                // into the same handler.
                if (opts.OutputConsole || opts.OutputXmlWriter != null || opts.OutputTextStream != null || opts.OutputStringBuilder != null)
                {
                    // This check sits outside the try block, so the exception reaches the caller
                    // before any process starts.
                    if (opts.TimeoutMins == 0)
                    {
                        throw new ArgumentException("Cannot capture output with a 0 timeout");
                    }
                    process.StartInfo.RedirectStandardOutput = true;
                    process.StartInfo.RedirectStandardError = true;
                    DataReceivedEventHandler outputHandler = (sender, e) =>
                            // Capture every line of output and write to XmlWriter
                            // or directly to console output
                            ExecWriteOutput(opts, e.Data);
                    process.OutputDataReceived += outputHandler;
                    process.ErrorDataReceived += outputHandler;
                }

                try
                {
                    process.Start();
                    // Asynchronous line reading can only begin after Start; from then on lines
                    // arrive through outputHandler on other threads.
                    if (process.StartInfo.RedirectStandardOutput)
                    {
                        process.BeginOutputReadLine();
                        process.BeginErrorReadLine();
                    }

                    if (opts.TimeoutMins > 0)
                    {
                        //------------------------------------
                        // Allow upto timeoutMins minutes for the proces to complete
                        //------------------------------------
                        process.WaitForExit(opts.TimeoutMins * 60 * 1000);
                        // Example: TimeoutMins 2 waits 120000 ms. If the process is still running,
                        // the status becomes 258, an ERROR.TIMEOUT line is written and the process
                        // is killed.
                        if (!process.HasExited)
                        {
                            // TIMEDOUT
                            exitStatus = ERROR_WAIT_TIMEOUT;
                            ExecWriteOutput(opts, "ERROR.TIMEOUT");
                            // Kill the process.
                            process.Kill();
                        }
                    }


                    if (opts.TimeoutMins > 0)
                    {
                        // After a normal exit, the parameterless WaitForExit also waits for the
                        // redirected streams to be read to the end, so no trailing lines are lost.
                        // A nonzero exit code is then reported as an ERROR.EXITCODE line. After a
                        // timeout this step is skipped and the killed process's code is not read.
                        if (exitStatus == 0)
                        {
                            process.WaitForExit();
                            exitStatus = process.ExitCode;
                            if (exitStatus != 0)
                            {
                                ExecWriteOutput(opts, "ERROR.EXITCODE " + Convert.ToString(exitStatus));
                            }
                        }
                        // Releases the process resources here; the using block disposes the object
                        // again on exit.
                        process.Close();
                    }

                }
                catch (Exception ex)
                {
                    // Failures such as a missing executable, or an exception from Kill, land here.
                    // The command line is echoed before the full exception text.
                    ExecWriteOutput(opts, "ERROR.EXCEPTION \"" + opts.FileName + " " + opts.Arguments + "\"");
                    ExecWriteOutput(opts, ex.ToString());
                    exitStatus = ERROR_GEN_FAILURE;
                }
            };

            return exitStatus;

        }

        /// <summary>
        /// Execute CMD/Process cmdFileName with cmdArguments and capture console stdout-err
        /// </summary>
        public static int ExecCmd(string cmdFileName, string cmdArguments, Boolean consoleOutput = true)
        {
            // Always echoes the command line to the console, then runs with a one-minute limit.
            // The process is waited on even when consoleOutput is false and nothing is captured.
            Console.WriteLine("-- " + cmdFileName + " " + cmdArguments);
            return ExecCmd(new ExecOpts()
            {
                FileName = cmdFileName,
                Arguments = cmdArguments,
                TimeoutMins = 1,
                OutputConsole = consoleOutput
            });
        }
    }

    /// <summary>
    /// HttpClient CURL helper with Authorization, Headers, MimeTypes, Body/QueryString formtype..
    /// </summary>
    public class HttpHelper
    {

        public static UTF8Encoding utf8Encoder = new UTF8Encoding(false);

        public static JavaScriptSerializer JSSerializer = new JavaScriptSerializer();

        // Class HttpClient is thread safe, one instance per base url
        public static Dictionary<string, HttpClient> httpClientMap = new Dictionary<string, HttpClient>();

        /// <summary>
        /// Longest Retry-After delta, in seconds, that Curl honors with an automatic retry; a
        /// longer wait returns the 429 to the caller.
        /// </summary>
        public const int MAX_RETRY_AFTER = 60;

        /// <summary>
        /// Read only when a base address is first seen. The new HttpClient then uses this proxy
        /// with default credentials; clients already cached keep their earlier settings.
        /// </summary>
        public static string HttpWebProxy = null;

        public static String UserAgent = null;

        /// <summary>
        /// Raises the serializer's JSON length limit for large bodies and responses. Builds the
        /// User-Agent from the assembly name and its major.minor version, e.g. name Foo with
        /// version 2.3.x.x gives "Foo/2.3".
        /// </summary>
        static HttpHelper()
        {
            JSSerializer.MaxJsonLength = 32 * 1024 * 1024;
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            UserAgent = assemblyName.Name + "/" + Convert.ToString(assemblyName.Version.Major) + "." + Convert.ToString(assemblyName.Version.Minor);
        }

        /// <summary>
        /// Curl options
        /// </summary>
        public class CurlOpts
        {

            /// <summary>
            /// REQUIRED base server url "https://hostname.com"
            /// </summary>
            public string BaseAddress { get; set; }

            /// <summary>
            /// URI to be concatenated to base "/foo?p=2"
            /// </summary>
            public string Url { get; set; }

            /// <summary>
            /// http method 
            /// 
            /// default: get
            /// </summary>
            public string Method { get; set; }

            /// <summary>
            /// Dictionary of other http header-value pairs
            /// </summary>
            public Dictionary<string, string> Headers { get; set; }

            /// <summary>
            /// Autorization header: "Basic " + base64encode(user ":" password)
            /// or "Bearer " + access_token
            /// or "OAuth oauth_token=\"" + AccessToken + "\",oauth_token_secret=\"" + RefreshToken + " \"" + other_parms
            /// </summary>
            public string Authorization { get; set; }

            /// <summary>
            /// ContentTyper header: "application/json", "text/json" or "text/xml"
            /// If unset a default will be set based on body type
            /// </summary>
            public string ContentType { get; set; }

            /// <summary>
            /// Content-Encoding header value: "gzip", "deflate"
            /// </summary>
            public string ContentEncoding { get; set; }

            /// <summary>
            /// Accept header mime-type, ej. "application/json"
            /// 
            /// default is no header added, server deals with it
            /// </summary>
            public string Accept { get; set; }

            /// <summary>
            /// Convenience shortcut to set "application/json" to Accept and ContentType headers 
            /// </summary>
            public Boolean Json { get; set; }

            /// <summary>
            /// Query String application/x-www-form-urlencoded Dictionary
            /// </summary>
            public Dictionary<string, string> QueryStringForm { get; set; }

            /// <summary>
            /// Query String Text for non-standard QueryString formatting
            /// </summary>
            public string QueryStringText { get; set; }

            /// <summary>
            /// Body as Form application/x-www-urlencoded
            /// </summary>
            public Dictionary<string, string> BodyForm { get; set; }

            /// <summary>
            /// Body as JSON application/json
            /// </summary>
            public Dictionary<string, object> BodyJson { get; set; }

            /// <summary>
            /// Body as Text
            /// </summary>
            public string BodyText { get; set; }

            /// <summary>
            /// Body as Stream of application/octet-stream type
            /// 
            /// Ej: FileStream fs = new FileStream( filePath, FileMode.Open)
            /// </summary>
            public Stream BodyStream { get; set; }

            /// <summary>
            /// Body as input file content
            /// </summary>
            public string BodyFilePath { get; set; }

            /// <summary>
            /// Optional output file for response
            /// </summary>
            public string ResponseFilePath { get; set; }

            /// <summary>
            /// Set default method value and all others are null
            /// </summary>
            public CurlOpts()
            {
                // Only Method has a default. Curl sends GET for any method string it does not
                // recognize.
                Method = "get";
            }

            public override string ToString()
            {
                return "BaseAddress: " + BaseAddress + ", path: " + Url + ", method: " + Method;
            }
        }

        /// <summary>
        /// Response to a curl request
        /// 
        /// Error is false for success (2xx)
        /// StatusCode is 900 for an internal exception
        /// Use ResponseJson, ResponseForm for application/json or application/x-www-form-urlencoded
        /// </summary>
        public class CurlResponse
        {
            public Boolean Error { get; set; }

            public int StatusCode { get; set; }

            public string ResponseText { get; set; }

            public Dictionary<string, string> ResponseForm { get; set; }

            public Dictionary<string, object> ResponseJson { get; set; }

            /// <summary>
            /// Wall-clock milliseconds from starting the send to receiving the response; the
            /// throttle sleep is not included.
            /// </summary>
            public int timeMS { get; set; }

            /// <summary>
            /// Delay in milliseconds slept before this attempt; nonzero only on the retry after a
            /// 429.
            /// </summary>
            public int throttledMS { get; set; }
        }

        /// <summary>
        /// Exception message followed by the messages of its inner exceptions
        /// </summary>
        public static string FullExMessage(Exception ex)
        {
            // For an AggregateException, every inner exception is appended with a "+" prefix,
            // recursively; other exceptions follow their InnerException chain. Example: aggregate
            // "A" with inners "B" and "C" gives "A --> +B+C".
            String m = ex.Message;
            if (ex is AggregateException)
            {
                m += " --> ";
                foreach(Exception e in (ex as AggregateException).InnerExceptions)
                {
                    m += "+";
                    m += FullExMessage(e);
                }
            }
            else if (ex.InnerException != null)
            {
                m += " --> ";
                m += FullExMessage(ex.InnerException);
            }
            return m;
        }

        /// <summary>
        /// Response to a curl request
        /// 
        /// https://developer.mozilla.org/en-US/docs/Web/HTTP/Codes
        /// 
        /// from System.Net.HttpStatusCode
        /// 900 exception in sending the request
        /// 901 exception in building the body
        /// 801 exception in parsing a form response
        /// 802 exception in parsing a json response
        /// </summary>
        public static CurlResponse Curl(CurlOpts opts, int throttledDelaySecs = 0)
        {
            // Runs fully synchronously: throttle sleep, client lookup, request build, blocking
            // send, optional 429 retry, then body decoding. Status 999 with Error true is only a
            // starting value; every path that returns a response replaces it.
            CurlResponse response = new CurlResponse();
            HttpClient httpClient;
            Task<HttpResponseMessage> tx;
            HttpResponseMessage httpResponse;

            Stream bodyFileStream = null;
            String query = null;

            int elapsedMS = 0;
            response.StatusCode = 999;
            response.Error = true;
            response.ResponseText = "undefined";
            response.timeMS = 0;
            response.throttledMS = 0;

            // THROTTLED DELAY
            response.throttledMS = throttledDelaySecs * 1000;
            if (throttledDelaySecs > 0)
            {
                Thread.Sleep(throttledDelaySecs * 1000);
            }

            // REQUEST HttpClient. Use one HttpClientMap otherwise too heavy
            // HttpClient to be created once and never change
            lock (httpClientMap)
            {
                if (httpClientMap.ContainsKey(opts.BaseAddress))
                {
                    httpClient = httpClientMap[opts.BaseAddress];
                }
                else
                {
                    if (HttpWebProxy != null)
                    {
                        var proxy = new System.Net.WebProxy(HttpWebProxy);
                        proxy.UseDefaultCredentials = true;
                        var httpClientHandler = new HttpClientHandler();
                        httpClientHandler.Proxy = proxy;
                        httpClientHandler.UseProxy = true;
                        httpClient = new HttpClient(httpClientHandler);
                    }
                    else
                    {
                        httpClient = new HttpClient();
                    }
                    httpClient.BaseAddress = new Uri(opts.BaseAddress);
                    httpClientMap[opts.BaseAddress] = httpClient;
                    // Headers are cleared once at creation. ExpectContinue false sends bodies
                    // without waiting for a 100-Continue reply.
                    httpClient.DefaultRequestHeaders.Clear();
                    httpClient.DefaultRequestHeaders.ExpectContinue = false;
                    httpClient.DefaultRequestHeaders.ConnectionClose = false;
                }
            }
            // Support only one thread per HttpClient here
            lock (httpClient)
            {

                // Construct query string
                if (opts.QueryStringText != null)
                {
                    // text override
                    query = opts.QueryStringText;
                }
                else if (opts.QueryStringForm != null)
                {
                    // Pairs are URL-encoded and joined with "&" in enumeration order. Example: {a:
                    // "x y", b: "1"} gives "a=x+y&b=1", because UrlEncode turns a space into "+".
                    StringBuilder sbQuery = new StringBuilder();
                    int ss = 0;
                    foreach (KeyValuePair<string, string> kv in opts.QueryStringForm)
                    {
                        if (ss > 0)
                        {
                            sbQuery.Append('&');
                        }
                        sbQuery.Append(System.Web.HttpUtility.UrlEncode(kv.Key));
                        sbQuery.Append('=');
                        sbQuery.Append(System.Web.HttpUtility.UrlEncode(kv.Value));
                        ss++;

                    }

                    query = sbQuery.ToString();
                }

                // A "?" is prepended unless Url already ends with one, so a Url like "/foo?" takes
                // the pairs directly.
                if (query != null && !opts.Url.EndsWith("?"))
                    query = "?" + query;

                // http method
                HttpMethod method = HttpMethod.Get;

                // Each comparison ignores case, and at most one of these names can match; PATCH is
                // built from its method name.
                if (opts.Method.Equals("put", StringComparison.OrdinalIgnoreCase))
                {
                    method = HttpMethod.Put;
                }

                if (opts.Method.Equals("post", StringComparison.OrdinalIgnoreCase))
                {
                    method = HttpMethod.Post;
                }

                if (opts.Method.Equals("head", StringComparison.OrdinalIgnoreCase))
                {
                    method = HttpMethod.Head;
                }

                if (opts.Method.Equals("delete", StringComparison.OrdinalIgnoreCase))
                {
                    method = HttpMethod.Delete;
                }

                if (opts.Method.Equals("patch", StringComparison.OrdinalIgnoreCase))
                {
                    method = new HttpMethod("PATCH");
                }

                // URL: base + path
                HttpRequestMessage request = new HttpRequestMessage(method, opts.Url + query);

                // in/out headers: authorization, content type...
                if (opts.Authorization != null)
                {
                    // The value is used as given, so it must already include its scheme, such as
                    // "Bearer ".
                    request.Headers.Add("Authorization", opts.Authorization);
                }
                if (opts.Headers != null)
                {
                    foreach (KeyValuePair<string, string> h in opts.Headers)
                    {
                        request.Headers.Add(h.Key, h.Value);
                    }
                }

                // Body content
                try
                {
                    // Only the first non-null body source is used, in this order: form, JSON,
                    // text, file, stream. Any exception here, such as a missing body file, becomes
                    // status 901.
                    if (opts.BodyForm != null)
                    {
                        request.Content = new FormUrlEncodedContent(opts.BodyForm);
                    }
                    else if (opts.BodyJson != null)
                    {
                        // Serialized with the shared serializer and sent as UTF-8 bytes without a
                        // BOM.
                        String jsonBody = JSSerializer.Serialize(opts.BodyJson);
                        byte[] jsonBodyBytes = utf8Encoder.GetBytes(jsonBody);
                        request.Content = new ByteArrayContent(jsonBodyBytes);
                    }
                    else if (opts.BodyText != null)
                    {
                        byte[] textBodyBytes = utf8Encoder.GetBytes(opts.BodyText);
                        request.Content = new ByteArrayContent(textBodyBytes);
                    }
                    else if (opts.BodyFilePath != null)
                    {
                        // This file stream is opened here and closed in the finally after the
                        // send; a caller's BodyStream is left open.
                        bodyFileStream = new FileStream(opts.BodyFilePath, FileMode.Open);
                        request.Content = new StreamContent(bodyFileStream);
                    }
                    else if (opts.BodyStream != null)
                    {
                        request.Content = new StreamContent(opts.BodyStream);
                    }
                }
                catch (Exception ex)
                {
                    response.Error = true;
                    response.StatusCode = 901;
                    response.ResponseText = FullExMessage(ex);
                    return response;
                }


                // An explicit ContentType always wins. Otherwise a form body keeps the type
                // FormUrlEncodedContent sets, and text gets text/plain with charset utf-8. JSON,
                // or the Json flag on any body other than text, gets application/json. A file or
                // stream gets application/octet-stream.
                if (request.Content != null)
                {
                    if (opts.ContentType != null)
                    {
                        request.Content.Headers.ContentType = new MediaTypeHeaderValue(opts.ContentType);
                    }
                    else
                    {
                        if( opts.BodyForm == null )
                        {
                            if (opts.BodyText != null)
                            {
                               request.Content.Headers.ContentType = new MediaTypeHeaderValue("text/plain");
                               request.Content.Headers.ContentType.CharSet = utf8Encoder.WebName;
                            }
                            else if (opts.Json || opts.BodyJson != null)
                            {
                               request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                               request.Content.Headers.ContentType.CharSet = utf8Encoder.WebName;
                            }
                            else if (opts.BodyFilePath != null || opts.BodyStream != null)
                            {
                               request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                            }
                        }
                    }

                    if (opts.ContentEncoding != null)
                    {
                        // Only the header is added; the body bytes are sent as supplied.
                        request.Content.Headers.Add("Content-Encoding", opts.ContentEncoding);
                    }
                }

                // An explicit Accept wins; otherwise the Json flag or a JSON body asks for
                // application/json.
                if (opts.Accept != null)
                {
                    request.Headers.Add("Accept", opts.Accept);
                }
                else if (opts.Json || opts.BodyJson != null)
                {
                    request.Headers.Add("Accept", "application/json");
                }
                if (!String.IsNullOrEmpty(UserAgent))
                {
                    request.Headers.Add("User-Agent", UserAgent);
                }
                DateTime startTime = DateTime.Now;
                try
                {
                    // SEND-REQUEST
                    tx = httpClient.SendAsync(request);
                    // Blocks until the send finishes. Connection or timeout exceptions are caught
                    // below as status 900, with FullExMessage gathering their inner messages.
                    httpResponse = tx.GetAwaiter().GetResult();
                }
                catch (Exception ex)
                {
                    response.StatusCode = 900;
                    response.Error = true;
                    response.ResponseText = FullExMessage(ex);
                    return response;
                }
                finally
                {
                    // Runs whether the send succeeded or threw, so the body file is never left
                    // open after this point.
                    if (bodyFileStream != null)
                    {
                        bodyFileStream.Close();
                        bodyFileStream = null;
                    }
                }


                DateTime endTime = DateTime.Now;
                elapsedMS = (int)(endTime - startTime).TotalMilliseconds;
                response.timeMS = elapsedMS;
                response.StatusCode = (int)httpResponse.StatusCode;

                // THROTTLED 429-TRY
                if (response.StatusCode == 429 && throttledDelaySecs == 0)
                {
                    RetryConditionHeaderValue retry_after = httpResponse.Headers.RetryAfter;
                    if (retry_after != null)
                    {
                        if (retry_after.Delta.HasValue)
                        {
                            int t = (int)retry_after.Delta.Value.TotalSeconds;
                            if (t > 0 && t <= MAX_RETRY_AFTER) // less than 1 minute
                            {
                                t++;
                                tx.Wait();
                                return Curl(opts, t);
                            }
                        }
                    }
                }

                // Error is false only for a 2xx status; the parsing steps below can set it back to
                // true.
                response.Error = !httpResponse.IsSuccessStatusCode;
                if (httpResponse.Content != null)
                {
                    // With ResponseFilePath the body is copied into that file, replacing any
                    // existing one, and ResponseText holds the path instead of the content; no
                    // parsing is done.
                    if (opts.ResponseFilePath != null)
                    {
                        response.ResponseText = opts.ResponseFilePath;
                        using (Stream asStream = httpResponse.Content.ReadAsStreamAsync().Result)
                        {
                            using (FileStream fileStream = new FileStream(opts.ResponseFilePath, FileMode.Create))
                            {
                                asStream.Seek(0, SeekOrigin.Begin);
                                asStream.CopyTo(fileStream);
                                fileStream.Close();
                            }
                            asStream.Close();
                        }
                    }
                    else
                    {
                        // The body is always decoded as UTF-8, whatever charset the response
                        // declares.
                        byte[] response_bodyBytes = httpResponse.Content.ReadAsByteArrayAsync().Result;
                        response.ResponseText = utf8Encoder.GetString(response_bodyBytes, 0, response_bodyBytes.Length);

                        if (httpResponse.Content.Headers.ContentType != null)
                        {
                            // A form-encoded reply is also split into ResponseForm. Any failure
                            // sets Error, status 801 and puts the exception message in place of
                            // the body text.
                            if (httpResponse.Content.Headers.ContentType.MediaType.Contains("x-www-form-urlencoded"))
                            {
                                try
                                {
                                    var qs = System.Web.HttpUtility.ParseQueryString(response.ResponseText);
                                    response.ResponseForm = new Dictionary<string, string>();
                                    for (int qsx = 0; qsx < qs.Count; qsx++)
                                    {
                                        response.ResponseForm.Add(qs.GetKey(qsx), qs.Get(qsx));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    response.Error = true;
                                    response.StatusCode = 801;
                                    response.ResponseText = FullExMessage(ex);
                                }
                            }
                            if (httpResponse.Content.Headers.ContentType.MediaType.Contains("json"))
                            {
                                string json = response.ResponseText;
                                // A top-level JSON array is wrapped so it fits the dictionary
                                // type, and callers find it under "Item". Example: "[1,2]" becomes
                                // "{"Item":[1,2]}".
                                if (json.Length > 0 && json[0] == '[')
                                {
                                    json = "{\"Item\":" + json + "}";
                                }
                                try
                                {
                                    response.ResponseJson = JSSerializer.Deserialize<Dictionary<string, object>>(json);
                                }
                                catch (Exception ex)
                                {
                                    response.Error = true;
                                    response.StatusCode = 802;
                                    // On failure ResponseText becomes a JSON-like wrapper holding
                                    // the error, with double quotes changed to single quotes,
                                    // followed by the raw body.
                                    response.ResponseText = "{\n\"Deserialize-Exception\": \"" + FullExMessage(ex).Replace('"', '\'') + "\",\n\"ResponseText\":" + response.ResponseText + "\n}";
                                }
                            }
                        }
                    }
                }

                tx.Wait();
            }

            return response;
        }
    }
}
