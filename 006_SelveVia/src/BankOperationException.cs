/*
 * Exception thrown by Account, carrying the account number and the failing operation's label
 * alongside the message.
 */
using System;

namespace SelveVia
{
    public class BankOperationException : ApplicationException
    {
        public string AccountNum;
        public string Operation;

        public BankOperationException(string AccountNum, string Operation, string ErrMessage)
            : base(ErrMessage)
        {
            this.AccountNum = AccountNum;
            this.Operation = Operation;
        }
    }
}
