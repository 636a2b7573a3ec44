using System;

namespace SelveVia
{
    /// <summary>
    /// Carries the account and the operation name alongside the message so callers can tell which
    /// call failed.
    /// </summary>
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

    class Account
    {
        protected readonly string strAccountNum;//This value is readonly because it should never change during the lifetime of Account class. 
        protected double dblAccountBalance;

        public Account(string strAccountNum)
        {
            // Only null is rejected; an empty string is accepted as an account number. The
            // exception therefore carries a null AccountNum here.
            if (strAccountNum == null)
            {
                throw new BankOperationException(strAccountNum, "Account.Constructor", "strAccountNum is null!");
            }
            this.strAccountNum = strAccountNum;
            this.dblAccountBalance = 0;
        }

        public string AccountNum
        {
            get
            {
                return this.strAccountNum;
            }
        }

        public double AccountBalance
        {
            get
            {
                return this.dblAccountBalance;
            }
        }

        // It should take the amount of money specified and remove it from the account balance.
        public void takeMoney(double dblMoney)
        {
            // Zero, negative amounts and NaN all fail this test and throw. Any positive amount is
            // subtracted with no check against the balance.
            if (dblMoney > 0)
            {
                this.dblAccountBalance -= dblMoney;
            }
            else
            {
                throw new BankOperationException(strAccountNum, "Account.takeMoney", "dblMoney <= 0");
            }
        }

        // It should add the amount of money specified to the account balance.
        public void putMoney(double dblMoney)
        {
            if (dblMoney > 0)
            {
                this.dblAccountBalance += dblMoney;
            }
            else
            {
                throw new BankOperationException(strAccountNum, "Account.putMoney", "dblMoney <= 0");
            }
        }
    }
}
