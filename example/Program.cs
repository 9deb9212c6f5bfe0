// Checks an order given on the command line against the service that App.config's EndpointURL names.
using System;
using System.IO;
using WebService;

namespace Example {
    static class Program {
        static void Main(string[] args) {
            // Extra arguments are ignored, so only a missing one stops the program.
            if (args.Length < 4) {
                Console.WriteLine("Usage: Example.exe ACCOUNT PATIENT TESTCODE,... DIAGCODE,...");
                return;
            }
            // The third and fourth arguments are comma lists: "80053,,85025" becomes two test
            // codes, because List drops the empty entry.
            var request = new AbnRequestType { accountNumber = args[0], patientName = args[1], testCodes = List(args[2]), diagCodes = List(args[3]) };
            // This call is synchronous, so Main waits here for the whole answer before printing
            // anything.
            AbnResponseType answer = new ABNServiceProxyService().checkABN(request, true, true, 1);
            Console.WriteLine("ABN required: " + answer.isABNRequired);
            Console.WriteLine("Estimated cost: " + answer.estCost);
            // Any of these arrays may come back null, and the empty fallback makes the loop print
            // nothing instead of throwing.
            foreach (Message message in answer.messages ?? new Message[0])
                Console.WriteLine(message.type + " " + message.code + ": " + message.text);
            foreach (AbnTest test in answer.abnTests ?? new AbnTest[0])
                Console.WriteLine("Needs an ABN: " + test.testCode + " " + test.testDesc + ", price " + test.testPrice);
            foreach (string code in answer.invalidDiagnosisCodes ?? new string[0])
                Console.WriteLine("Invalid diagnosis code: " + code);
            // The notice bytes go unchanged to abn.txt in the working directory and replace any
            // earlier file of that name.
            if (answer.abnContents != null) {
                File.WriteAllBytes("abn.txt", answer.abnContents);
                Console.WriteLine("ABN notice saved to abn.txt (" + answer.contentType + ")");
            }
        }

        static string[] List(string codes) {
            return codes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
