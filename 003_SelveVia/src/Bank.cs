/*
 * Keeps bank accounts in memory by account number and lets callers create, delete, pay into, pay
 * out of and query them. BankServer holds every Account in one Hashtable. Each account operation
 * other than createAccount first resolves the number through getAccount, which throws
 * BankOperationException on a null or unknown number, and then calls the matching Account member.
 * Account itself only checks that amounts are positive and adjusts its balance.
 */
using System;
using System.Collections;
using System.EnterpriseServices;

namespace SelveVia {
    partial class Account : ContextBoundObject {
        protected readonly string strAccountNum;
        protected double dblAccountBalance;
        /// <summary>
        /// A null number is refused because the number becomes the Hashtable key, and every account
        /// starts at a balance of 0.
        /// </summary>
        public Account(string strAccountNum) {
            if (strAccountNum == null)
                throw new BankOperationException(strAccountNum, "Account.Constructor", "strAccountNum is null!");

            this.strAccountNum = strAccountNum;
            dblAccountBalance = 0;
        }
        public string AccountNum { get { return strAccountNum; } }
        public double AccountBalance { get { return dblAccountBalance; } }
        /// <summary>
        /// Only positive amounts are accepted. The balance is not compared, so taking 50 from 30
        /// leaves -20.
        /// </summary>
        public void takeMoney(double dblMoney) {
            if (dblMoney > 0)
                dblAccountBalance -= dblMoney;
            else
                throw new BankOperationException(strAccountNum, "Account.takeMoney", "dblMoney <= 0");
        }
        public void putMoney(double dblMoney) {
            if (dblMoney > 0)
                dblAccountBalance += dblMoney;
            else
                throw new BankOperationException(strAccountNum, "Account.putMoney", "dblMoney <= 0");
        }
    }

    public partial class BankServer : ServicedComponent {
        /// <summary>
        /// Maps account number strings to Account objects; in this class, only createAccount adds
        /// entries and only deleteAccount removes them.
        /// </summary>
        protected internal Hashtable objAccounts;
        public BankServer() {
            objAccounts = new Hashtable();
        }
        protected override void Activate() {
        }
        protected override void Deactivate() {
        }
        /// <summary>
        /// Returning true lets COM+ put the instance back in a pool. Deactivate does not clear the
        /// Hashtable, so a pooled instance keeps its accounts.
        /// </summary>
        protected override bool CanBePooled() {
            return true;
        }
        public void Init() {
        }
        public void createAccount(string strAccountNum) {
            if (strAccountNum == null)
                throw new BankOperationException(strAccountNum, "BankServer.createAccount()", "strAccountNum is null!");
            // Duplicates are refused here, before Hashtable.Add, so the caller gets a
            // BankOperationException that names the number.
            if (objAccounts.Contains(strAccountNum))
                throw new BankOperationException(strAccountNum, "BankServer.createAccount()", "strAccountNum exists!");

            Account objAccount = new Account(strAccountNum);

            objAccounts.Add(strAccountNum, objAccount);
        }
        public void deleteAccount(string strAccountNum) {
            Account objAccount = getAccount(strAccountNum);
            // Only an account with a balance of exactly 0 can be removed.
            if (objAccount.AccountBalance != 0)
                throw new BankOperationException(strAccountNum, "BankServer.deleteAccount()", "AccountBalance not 0!");
            objAccounts.Remove(strAccountNum);
        }
        public void payoutAccount(string strAccountNum, double dblMoney) {
            Account objAccount = getAccount(strAccountNum);
            objAccount.takeMoney(dblMoney);
        }
        public void payinAccount(string strAccountNum, double dblMoney) {
            Account objAccount = getAccount(strAccountNum);
            objAccount.putMoney(dblMoney);
        }
        public double checkAccountBalance(string strAccountNum) {
            Account objAccount = getAccount(strAccountNum);
            return objAccount.AccountBalance;
        }
        private Account getAccount(string strAccountNum) {
            if (strAccountNum == null)
                throw new BankOperationException(strAccountNum, "BankServer.getAccount()", "strAccountNum is null!");
            if (objAccounts.Contains(strAccountNum) == false)
                throw new BankOperationException(strAccountNum, "BankServer.getAccount()", "strAccountNum does not exist!");
            // The cast holds because this class adds only Account values.
            return (Account)objAccounts[strAccountNum];
        }
    }
}
