/*
 * Keeps one account's number and running balance, and changes the balance only through deposits
 * and withdrawals that throw BankOperationException for non-positive amounts.
 */
namespace SelveVia
{
    class Account
    {
        protected readonly string strAccountNum;
        protected double dblAccountBalance;

        public Account(string strAccountNum)
        {
            // A null number is rejected at once, so every constructed account has one; the thrown
            // exception then carries null as its account number.
            if (strAccountNum == null)
            {
                throw(new BankOperationException(strAccountNum, "Account.Constructor", "strAccountNum is null!"));
            }

            this.strAccountNum = strAccountNum;
            this.dblAccountBalance = 0;
        }

        public string AccountNum
        {
            get
            {
                return strAccountNum;
            }
        }
        public double AccountBalance
        {
            get
            {
                return dblAccountBalance;
            }
        }

        public void takeMoney(double dblMoney)
        {
            // Only the amount is checked, not the balance, so taking 50 from a balance of 20
            // leaves -30.
            if (dblMoney > 0)
            {
                dblAccountBalance -= dblMoney;
            }
            else
            {
                throw(new BankOperationException(strAccountNum, "Account.takeMoney", "dblMoney <= 0"));
            }
        }
        public void putMoney(double dblMoney)
        {
            if (dblMoney > 0)
            {
                dblAccountBalance += dblMoney;
            }
            else
            {
                throw(new BankOperationException(strAccountNum, "Account.putMoney", "dblMoney <= 0"));
            }
        }
    }
}
