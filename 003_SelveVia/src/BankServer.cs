/*
 * Keeps accounts in a Hashtable keyed by account number and offers creation, deletion, deposit,
 * withdrawal and balance queries. Apart from creation, each operation first goes through
 * getAccount, which rejects a null or unknown number with BankOperationException. Checks on the
 * amount are left to Account. Creation rejects null and duplicate numbers.
 */
using System;
using System.Collections;

namespace SelveVia {
  // Bank Server
  public class BankServer {
    /// <summary>
    /// Maps account number strings to Account objects, which lookups cast back to Account.
    /// </summary>
    protected internal Hashtable objAccounts;

    // Constructor
    public BankServer() {
      objAccounts = new Hashtable();
      Console.WriteLine("BankServer 2.0.0.0");
    } //  end of constructor

    public void createAccount(string strAccountNum) {
      if (strAccountNum is null)
        throw new BankOperationException(
          strAccountNum, "BankServer.createAccount()",
          "strAccountNum is null!");
      // Checked here so a duplicate key raises BankOperationException rather than the
      // ArgumentException that Hashtable.Add would throw.
      if (objAccounts.Contains(strAccountNum))
        throw new BankOperationException(
          strAccountNum, "BankServer.createAccount()",
          "strAccountNum exists!");
      Account a = new Account(strAccountNum);
      objAccounts.Add(strAccountNum, a);
    } //  end of createAccount

    public void deleteAccount(string strAccountNum) {
      Account a = getAccount(strAccountNum);
      // Exact comparison, so a leftover from double arithmetic blocks deletion: paying in 0.1 and
      // 0.2 and then paying out 0.3 leaves about 5.5e-17, not 0.
      if (a.AccountBalance != 0)
        throw new BankOperationException(strAccountNum,
          "BankServer.deleteAccount()", "AccountBalance not 0!");
      objAccounts.Remove(strAccountNum);
    } // end of deleteAccount

    public void payoutAccount(string strAccountNum, double dblMoney) {
      Account a = getAccount(strAccountNum);
      a.takeMoney(dblMoney);
    } //  end of payoutAccount

    public void payinAccount(string strAccountNum, double dblMoney) {
      Account a = getAccount(strAccountNum);
      a.putMoney(dblMoney);
    } //  end of payinAccount

    public double checkAccountBalance(string strAccountNum) {
      Account a = getAccount(strAccountNum);
      return a.AccountBalance;
    } //  end of checkAccountBalance

    private Account getAccount(string strAccountNum) {
      if (strAccountNum is null)
        throw new BankOperationException(
          strAccountNum, "BankServer.getAccount()",
          "strAccountNum is null!");
      if (!objAccounts.Contains(strAccountNum))
        throw new BankOperationException(
          strAccountNum, "BankServer.getAccount()",
          "strAccountNum does not exist!");
      // The cast relies on createAccount storing an Account under each key.
      return (Account)objAccounts[strAccountNum];
    } // end of getAccount

  } // end of BankServer

} // end of SelveVia
