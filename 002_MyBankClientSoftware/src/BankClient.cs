/*
 * Runs a console menu loop that reads a one-letter command with an account number, plus an amount
 * for pay-out and pay-in, and forwards it to a BankServer. Each command gets a new BankServer that
 * is disposed right after its one call, so no server object lives past one loop pass. The local bs
 * is shared with the catch blocks so they can dispose a server whose call threw.
 * BankOperationException prints its account number and operation, any other exception prints its
 * stack trace, and in both cases the menu shows again.
 */
using System;
using SelveVia;

namespace MyBankClientSoftware
{
    public class BankClient
    {
        public static void Main()
        {
            // Declared outside the try so the catch blocks can see it; null means no server is
            // currently open.
            BankServer bs = null;
            string s;
            
            while(true)
            {
                try
                {
                    Console.WriteLine("\n**** Bank Client Menu ****");
                    Console.WriteLine("1. (c)reate account: c <AccountNum>");
                    Console.WriteLine("2. (d)elete account: d <AccountNum>");
                    Console.WriteLine("3. check account (b)alance: b <AccountNum>");
                    Console.WriteLine("4. pay (o)ut: o <AccountNum> <Amount>");
                    Console.WriteLine("5. pay (i)n: i <AccountNum> <Amount>");
                    Console.WriteLine("6. (q)uit \n");
                    Console.Write("Please enter command: ");
                
                    // ReadLine returns null at end of input, which quits as "q" does.
                    s = (Console.ReadLine() ?? "q").Trim();
                    if(s=="q" || s=="Q") break;
                
                    // Split() with no arguments splits on whitespace and keeps empty entries, so
                    // "o  42 5" yields ["o", "", "42", "5"] and the account becomes the empty
                    // string. Empty input yields [""], which reaches the default case.
                    string[] cmd_args = s.Split();
                    // Upper-casing makes commands case-insensitive, so "b 7" and "B 7" both match
                    // "B".
                    cmd_args[0] = cmd_args[0].ToUpper();
                
                    double sum;
                
                    switch(cmd_args[0])
                    {
                    case "C":
                        // Upper bound at least 1 means two or more tokens; a bare "c" matches no
                        // branch, prints nothing, and the menu shows again.
                        if(cmd_args.GetUpperBound(0)>=1)
                        {
                            bs = new BankServer();
                            bs.createAccount(cmd_args[1]);
                            // Setting bs to null after Dispose keeps the catch blocks from
                            // disposing the same server a second time.
                            bs.Dispose();
                            bs = null;
                            Console.WriteLine("Account "+cmd_args[1]+" created.");
                        }
                        break;
                    case "D":
                        if(cmd_args.GetUpperBound(0)>=1)
                        {
                            bs = new BankServer();
                            bs.deleteAccount(cmd_args[1]);
                            bs.Dispose();
                            bs = null;
                            Console.WriteLine("Account "+cmd_args[1]+" deleted.");
                        }
                        break;
                    case "B":
                        if(cmd_args.GetUpperBound(0)>=1)
                        {
                            bs = new BankServer();
                            sum = bs.checkAccountBalance(cmd_args[1]);
                            bs.Dispose();
                            bs = null;
                            Console.WriteLine("Account "+cmd_args[1]+" balance: "+sum);
                        }
                        break;
                    case "O":
                        if(cmd_args.GetUpperBound(0)>=2)
                        {
                            // The amount is parsed with the current culture before any server is
                            // created, so a bad amount throws while bs is still null and nothing
                            // needs disposing.
                            sum = Convert.ToDouble(cmd_args[2]);
                            bs = new BankServer();
                            bs.payoutAccount(cmd_args[1], sum);
                            bs.Dispose();
                            bs = null;
                            Console.WriteLine("From account "+cmd_args[1]+" sum "+sum+" paid out.");
                        }
                        break;
                    case "I":
                        if(cmd_args.GetUpperBound(0)>=2)
                        {
                            sum = Convert.ToDouble(cmd_args[2]);
                            bs = new BankServer();
                            bs.payinAccount(cmd_args[1], sum);
                            bs.Dispose();
                            bs = null;
                            Console.WriteLine("Into account "+cmd_args[1]+" sum "+sum+" paid in.");
                        }
                        break;
                    default:
                        Console.WriteLine("Unknown command!");
                        break;
                    }
                }
                catch(BankOperationException ex)
                {
                    // bs is non-null here only when the server call itself threw, because every
                    // success path disposes it and resets it to null.
                    if(bs!=null)
                    {
                        bs.Dispose();
                        bs = null;
                    }
                
                    Console.WriteLine("*** Bank Operation Error ***");
                    Console.WriteLine("AccountNum: "+ex.AccountNum);
                    Console.WriteLine("Operation: "+ex.Operation);
                    Console.WriteLine("Message: "+ex.Message);
                    Console.WriteLine("");
                }
                catch(Exception ex)
                {
                    if(bs!=null)
                    {
                        bs.Dispose();
                        bs = null;
                    }
                    Console.WriteLine("*** Program Error ***");
                    Console.WriteLine("Message: "+ex.Message);
                    Console.WriteLine("StackTrace: "+ex.StackTrace);
                    Console.WriteLine("");
                }
            }
            // Reached only through the break on "q", "Q" or end of input, since every exception is
            // caught inside the loop.
            Console.WriteLine("Quit.");
        }
    }
}
