// Stand-in for the ABN web service, which can't be reached from here: it answers the proxy's checkABN call
// on a loopback prefix (first argument) by the rules of coverage.txt beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using WebService;

namespace AbnService {
    public static class Program {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly Regex Icd10 = new Regex(@"^[A-Za-z][A-Za-z0-9]{2}(\.[A-Za-z0-9]{0,4})?$");
        static readonly Dictionary<string, string[]> Coverage = File.ReadLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "coverage.txt"))
            .Where(line => !line.StartsWith("#")).Select(line => line.Split('|')).ToDictionary(row => row[0]);

        public static void Main(string[] args) {
            Start(args.Length > 0 ? args[0] : "http://127.0.0.1:8080/Abn/services/ABNServiceProxy/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix) {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() => {
                while (listener.IsListening) {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context) {
            try {
                var envelope = new XmlDocument();
                envelope.Load(context.Request.InputStream);
                var call = (XmlElement)envelope.GetElementsByTagName("Body", Soap)[0].SelectSingleNode("*");
                string ns = call.NamespaceURI;
                var order = (AbnRequestType)new XmlSerializer(typeof(AbnRequestType), new XmlRootAttribute("abnRequest") { Namespace = ns })
                    .Deserialize(new XmlNodeReader(call["abnRequest", ns]));
                var answer = Check(order, XmlConvert.ToBoolean(call["includeABNContent", ns].InnerText),
                    XmlConvert.ToBoolean(call["includeDetails", ns].InnerText), XmlConvert.ToInt32(call["nbrOfPrintCopies", ns].InnerText));
                context.Response.ContentType = "text/xml; charset=utf-8";
                using (var writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
                    writer.WriteStartElement("soap", "Envelope", Soap);
                    writer.WriteStartElement("Body", Soap);
                    writer.WriteStartElement("checkABNResponse", ns);
                    new XmlSerializer(typeof(AbnResponseType), new XmlRootAttribute("checkABNReturn") { Namespace = ns }).Serialize(writer, answer);
                }
            } catch (Exception e) {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
            } finally {
                context.Response.Close();
            }
        }

        static AbnResponseType Check(AbnRequestType order, bool includeABNContent, bool includeDetails, int nbrOfPrintCopies) {
            var answer = new AbnResponseType();
            var missing = new List<string>();
            if (string.IsNullOrEmpty(order?.accountNumber)) missing.Add("accountNumber");
            if (order?.testCodes == null || order.testCodes.Length == 0) missing.Add("testCodes");
            if (missing.Count > 0) {
                answer.messages = new[] { new Message { type = "ERROR", text = "The order has no " + string.Join(" and no ", missing) + "." } };
                return answer;
            }
            string[] diagCodes = order.diagCodes ?? new string[0];
            answer.invalidDiagnosisCodes = diagCodes.Where(code => !Icd10.IsMatch(code ?? "")).ToArray();
            var messages = new List<Message>();
            var tests = new List<AbnTest>();
            foreach (string testCode in order.testCodes) {
                string[] row;
                if (!Coverage.TryGetValue(testCode ?? "", out row)) {
                    messages.Add(new Message { type = "WARNING", text = "Unknown test code " + testCode + "." });
                } else if (!row[3].Split(' ').Intersect(diagCodes).Any()) {
                    int price = int.Parse(row[2]);
                    tests.Add(new AbnTest { testCode = testCode, testDesc = row[1], testPrice = price,
                        medNecCpts = new[] { new AbnCpt { code = testCode, desc = row[1], price = price, multiplier = 1 } } });
                    answer.estCost += price;
                }
            }
            answer.messages = messages.ToArray();
            answer.isABNRequired = tests.Count > 0;
            if (includeDetails) answer.abnTests = tests.ToArray();
            if (includeABNContent && tests.Count > 0) {
                string notice = "Advance Beneficiary Notice\nPatient: " + order.patientName + "\nIdentification number: " + order.identificationNumber + "\n"
                    + string.Concat(tests.Select(test => test.testCode + " " + test.testDesc + ": " + test.testPrice + "\n"))
                    + "Estimated cost: " + answer.estCost + "\n";
                answer.abnContents = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat(notice, Math.Max(1, nbrOfPrintCopies))));
                answer.contentType = "text/plain";
            }
            return answer;
        }
    }
}
