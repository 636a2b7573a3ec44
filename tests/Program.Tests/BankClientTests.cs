using System;
using System.IO;
using MyBankClientSoftware;
using Xunit;

namespace Tests
{
    public class BankClientTests
    {
        [Fact]
        public void TypedCommandsPrintTheirAnswers()
        {
            StringWriter output = new StringWriter();
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            Console.SetIn(new StringReader("c 7\nb 7\nx\ni 7 abc\nq\n"));
            Console.SetOut(output);
            try
            {
                BankClient.Main();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            string text = output.ToString();

            Assert.Contains("Account 7 created.", text);
            // Each command talks to a fresh server, so the account made by "c 7" is gone.
            Assert.Contains("*** Bank Operation Error ***", text);
            Assert.Contains("AccountNum: 7", text);
            Assert.Contains("Operation: BankServer.getAccount()", text);
            Assert.Contains("Message: strAccountNum does not exist!", text);
            Assert.Contains("Unknown command!", text);
            Assert.Contains("*** Program Error ***", text);
            Assert.EndsWith("Quit." + Environment.NewLine, text);
        }
    }
}
