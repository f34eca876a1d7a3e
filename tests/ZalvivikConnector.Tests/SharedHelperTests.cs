/*
 * Exercises HttpHelper.Curl, ExecHelper.ExecCmd and ZalvivikLogger against the stub server, a
 * local HttpListener and shell programs. HTTP checks read the Error flag, StatusCode and text,
 * parsed JSON or form fields; exec checks read exit codes and what reaches each sink; logger
 * checks read the local log and the server's sjfile.log.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Renbedor;
using Xunit;

namespace ZalvivikConnector.Tests
{
    /// <summary>
    /// The shared helpers of src/Zalvivik/src: HttpHelper.Curl, ExecHelper.ExecCmd, ZalvivikLogger
    /// </summary>
    [Collection("surroundings")]
    public class SharedHelperTests
    {
        private readonly Surroundings surroundings;

        public SharedHelperTests(Surroundings surroundings)
        {
            this.surroundings = surroundings;
        }

        /// <summary>
        /// Url is relative to the stub server's BaseAddress; with a ResponseFilePath the body is
        /// expected in that file, not in ResponseText.
        /// </summary>
        private HttpHelper.CurlResponse Get(string url, string responseFilePath = null)
        {
            return HttpHelper.Curl(new HttpHelper.CurlOpts { BaseAddress = surroundings.BaseAddress, Url = url, ResponseFilePath = responseFilePath });
        }

        [Fact]
        public void CurlGetsTextAndWritesAResponseFile()
        {
            var validate = Get("b81e0d/validate");
            Assert.False(validate.Error);
            Assert.Equal(200, validate.StatusCode);
            Assert.Equal("B81E0D57-2C4A-4F93-8E6B-0D1C9A3F7B22,Northgate Family Clinic", validate.ResponseText);

            string file = Path.Combine(Surroundings.NewFolder(), "CnprtUpdate.exe");
            var download = Get("/update/CnprtUpdate.exe", file);
            Assert.False(download.Error);
            // With a response file, ResponseText holds the file's path, and the file must match
            // the stub's own copy.
            Assert.Equal(file, download.ResponseText);
            Assert.Equal(File.ReadAllText(Path.Combine(Surroundings.Stubs, "update", "CnprtUpdate.exe")), File.ReadAllText(file));
        }

        [Fact]
        public void CurlReportsHttpErrorsAndUnreachableServers()
        {
            var unknown = Get("000000/validate");
            Assert.True(unknown.Error);
            Assert.Equal(404, unknown.StatusCode);

            // A port just freed by FreePort has no listener, so connecting fails; the test expects
            // code 900 for this.
            var nobody = HttpHelper.Curl(new HttpHelper.CurlOpts { BaseAddress = "http://127.0.0.1:" + Surroundings.FreePort() + "/", Url = "x" });
            Assert.True(nobody.Error);
            Assert.Equal(900, nobody.StatusCode);

            // BodyFilePath names a file in a new empty folder, which does not exist; the test
            // expects 901 instead of the 200 this Url gives otherwise.
            var missingBody = HttpHelper.Curl(new HttpHelper.CurlOpts { BaseAddress = surroundings.BaseAddress, Url = "b81e0d/validate", BodyFilePath = Path.Combine(Surroundings.NewFolder(), "body.json") });
            Assert.True(missingBody.Error);
            Assert.Equal(901, missingBody.StatusCode);
        }

        [Fact]
        public void CurlParsesJsonAndFormResponses()
        {
            string prefix = "http://127.0.0.1:" + Surroundings.FreePort() + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            // The thread answers exactly three requests in order, so the three Curl calls below
            // must come in the same order; GetContext blocks until each arrives.
            var server = new Thread(() =>
            {
                var answers = new[]
                {
                    new[] { "application/json; charset=utf-8", "{\"name\":\"Northgate\",\"rows\":2}" },
                    new[] { "application/json", "[1,2,3]" },
                    new[] { "application/x-www-form-urlencoded", "a=1&b=two+words" },
                };
                foreach (var answer in answers)
                {
                    var context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(answer[1]);
                    context.Response.ContentType = answer[0];
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            server.Start();
            try
            {
                // Only this call sets Json; the list and form calls below are expected to be
                // parsed from their Content-Type alone.
                var json = HttpHelper.Curl(new HttpHelper.CurlOpts { BaseAddress = prefix, Url = "object", Json = true });
                Assert.Equal("Northgate", json.ResponseJson["name"]);
                Assert.Equal(2, json.ResponseJson["rows"]);

                var list = HttpHelper.Curl(new HttpHelper.CurlOpts { BaseAddress = prefix, Url = "list" });
                // A top-level JSON array is expected under the key "Item" of ResponseJson.
                Assert.Equal(3, ((System.Collections.ICollection)list.ResponseJson["Item"]).Count);

                var form = HttpHelper.Curl(new HttpHelper.CurlOpts { BaseAddress = prefix, Url = "form" });
                Assert.Equal("1", form.ResponseForm["a"]);
                Assert.Equal("two words", form.ResponseForm["b"]);
            }
            finally
            {
                // The join is bounded so a failed assertion above cannot wait forever on requests
                // that never come; Close then stops the listener.
                server.Join(5000);
                listener.Close();
            }
        }

        [Fact]
        public void ExecCmdCapturesAProgramsOutput()
        {
            var output = new StringBuilder();
            var stream = new StringWriter();
            int exitCode = ExecHelper.ExecCmd(new ExecHelper.ExecOpts
            {
                FileName = "sh", Arguments = "-c \"echo out; echo err >&2\"", TimeoutMins = 1,
                OutputStringBuilder = output, OutputTextStream = stream
            });
            Assert.Equal(0, exitCode);
            foreach (string captured in new[] { output.ToString(), stream.ToString() })
            {
                Assert.Contains("out\n", captured);
                Assert.Contains("err\n", captured);
            }

            for (int round = 0; round < 5; round++) // stdout and stderr lines arrive on two threads at once
            {
                output.Clear();
                ExecHelper.ExecCmd(new ExecHelper.ExecOpts { FileName = "sh", Arguments = "-c \"seq 20000 & seq 20000 >&2; wait\"", TimeoutMins = 1, OutputStringBuilder = output });
                // Two seq runs print 20000 lines each, to stdout and stderr at once; 40000
                // non-empty lines shows none was lost or joined while both fed one StringBuilder.
                Assert.Equal(40000, output.ToString().Split('\n').Count(line => line.Length > 0));
            }
        }

        [Fact]
        public void ExecCmdWritesOutputToXmlAsAscii()
        {
            var text = new StringBuilder();
            using (var xml = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                xml.WriteStartElement("output");
                ExecHelper.ExecCmd(new ExecHelper.ExecOpts { FileName = "printf", Arguments = "\"Caf\u00e9 \u00d1and\u00fa \u2713\"", TimeoutMins = 1, OutputXmlWriter = xml });
                xml.WriteEndElement();
            }
            // Matches TxtCnvrtHelper.MapToAscii: é, Ñ and ú split into a base letter and a dropped
            // combining mark, ✓ becomes '?'; a line end is expected though the format has none.
            Assert.Equal("<output>Cafe Nandu ?\n</output>", text.ToString());
        }

        [Fact]
        public void ExecCmdReportsFailures()
        {
            var output = new StringBuilder();
            // The exit code is returned unchanged and also written as an ERROR.EXITCODE line.
            Assert.Equal(3, ExecHelper.ExecCmd(new ExecHelper.ExecOpts { FileName = "sh", Arguments = "-c \"exit 3\"", TimeoutMins = 1, OutputStringBuilder = output }));
            Assert.Contains("ERROR.EXITCODE 3", output.ToString());

            output.Clear();
            // A program that cannot start returns ERROR_GEN_FAILURE instead of throwing, with the
            // exception line quoting the file name and a space.
            Assert.Equal(ExecHelper.ERROR_GEN_FAILURE, ExecHelper.ExecCmd(new ExecHelper.ExecOpts { FileName = "no-such-program", TimeoutMins = 1, OutputStringBuilder = output }));
            Assert.StartsWith("ERROR.EXCEPTION \"no-such-program \"", output.ToString());

            Assert.Throws<ArgumentException>(() => ExecHelper.ExecCmd(new ExecHelper.ExecOpts { FileName = "sh", TimeoutMins = 0, OutputStringBuilder = output }));
        }

        /// <summary>
        /// NewRun clears settings and changes the current folder first; clientGUID is set before
        /// OpenLog, and the lines sent to the server start with it, as the tests below show.
        /// </summary>
        private string LogEntries(string clientGUID, params Tuple<char, string>[] entries)
        {
            surroundings.NewRun();
            ZalvivikConfig.clientGUID = clientGUID;
            ZalvivikLogger.OpenLog();
            foreach (var entry in entries)
                ZalvivikLogger.WriteEntry(entry.Item1, entry.Item2);
            ZalvivikLogger.close();
            return File.ReadAllText(Path.Combine(ZalvivikLogger.LOG_DIR, "ZalvivikConnector.SFX.log"));
        }

        [Fact]
        public void LoggerMasksCredentialsAndSendsAllButTraceAndDebugToTheServer()
        {
            string log = LogEntries(Surroundings.HarbourviewGUID,
                Tuple.Create('i', "connect Password=pw;User Id=sa for " + Surroundings.HarbourviewGUID),
                Tuple.Create('t', "trace entry"),
                Tuple.Create('d', "debug entry"));
            // Password's value becomes eight asterisks up to the semicolon, User Id stays, and the
            // GUID in the text shows as its first six characters plus "##".
            Assert.Contains(" i connect Password=********;User Id=sa for 3F2A9C## 0/0", log);
            Assert.Contains(" t trace entry", log);
            Assert.Contains(" d debug entry", log);
            Assert.DoesNotContain(" e ", log);
            string sent = surroundings.ServerLog("sjfile.log");
            Assert.Contains(Surroundings.HarbourviewGUID + " i connect Password=********;User Id=sa for 3F2A9C## 0/0", sent);
            Assert.DoesNotContain("trace entry", sent);
            Assert.DoesNotContain("debug entry", sent);
        }

        [Fact]
        public void LoggerWritesAFailedPutAsAnError()
        {
            string log = LogEntries("000000", Tuple.Create('w', "warning entry"));
            Assert.Contains(" w warning entry", log);
            // Client "000000" is unknown to the stub server, as in the 404 Curl test, so the PUT
            // fails and is logged locally as an error with its status and text.
            Assert.Contains(" e PUT log error [404] unknown client", log);
        }
    }
}
