/*
 * Runs the console bank client's Main on scripted input and checks what it prints. Run swaps
 * Console.In and Console.Out for in-memory streams, runs Main on a task with a time limit, puts
 * the old streams back and returns all the text written.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using MyBankClientSoftware;
using Xunit;

namespace Tests
{
    public class BankClientTests
    {
        static string Run(string input)
        {
            StringWriter output = new StringWriter();
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            try
            {
                // Wait returns false if Main has not returned within 10000 ms, so a client left
                // waiting for input fails the test instead of hanging it.
                Assert.True(Task.Run(BankClient.Main).Wait(10000));
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave later tests reading and
                // writing the swapped streams.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Fact]
        public void TypedCommandsPrintTheirAnswers()
        {
            // One command per line, with "q" last to end the loop; "x" is expected to draw
            // "Unknown command!".
            string text = Run("c 7\nb 7\nx\ni 7 abc\nq\n");

            Assert.Contains("Account 7 created.", text);
            // Each command talks to a fresh server, so the account made by "c 7" is gone.
            Assert.Contains("*** Bank Operation Error ***", text);
            Assert.Contains("AccountNum: 7", text);
            Assert.Contains("Operation: BankServer.getAccount()", text);
            Assert.Contains("Message: strAccountNum does not exist!", text);
            Assert.Contains("Unknown command!", text);
            Assert.Contains("*** Program Error ***", text);
            Assert.EndsWith("Quit." + Environment.NewLine, text);

            // End of input quits as "q" does.
            text = Run("x\n");
            Assert.DoesNotContain("*** Program Error ***", text);
            Assert.EndsWith("Quit." + Environment.NewLine, text);
        }
    }
}
