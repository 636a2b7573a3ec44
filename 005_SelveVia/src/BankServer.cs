/*
 * Keeps accounts in a hashtable keyed by account number and sends each operation through one
 * lookup that rejects null or unknown numbers with a BankOperationException. Creation adds a new
 * Account under an unused number, and deletion removes an account only when its balance is exactly
 * zero. Pay-in, payout and balance queries look the account up and pass the amount to it
 * unchanged.
 */
using System.Collections;

namespace SelveVia {
  public class BankServer {
    #region CTOR
    public BankServer() {
      objAccounts = new Hashtable();
    }
    #endregion
    #region public methods
    public void createAccount(string strAccountNum) {
      // Hashtable.Contains throws ArgumentNullException on a null key, so this check raises the
      // bank's own exception instead.
      if (strAccountNum == null) {
        throw new BankOperationException(strAccountNum,
            "BankServer.createAccount()", "strAccountNum is null!");
      }
      // Hashtable.Add would also throw on a duplicate key; checking first gives the bank-specific
      // error and leaves the table unchanged.
      if (objAccounts.Contains(strAccountNum)) {
        throw new BankOperationException(strAccountNum,
            "BankServer.createAccount()", "strAccountNum exists!");
      }
      Account objAccount = new Account(strAccountNum);
      objAccounts.Add(strAccountNum, objAccount);
    }
    public void deleteAccount(string strAccountNum) {
      Account objAccount = getAccount(strAccountNum);
      // This is an exact double comparison, so a tiny leftover balance such as 0.0000001 still
      // blocks deletion.
      if (objAccount.AccountBalance != 0) {
        throw new BankOperationException(strAccountNum,
            "BankServer.deleteAccount()", "AccountBalance not 0!");
      }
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
    public double  checkAccountBalance(string strAccountNum) {
      Account objAccount = getAccount(strAccountNum);
      return objAccount.AccountBalance;
    }
    #endregion
    #region internal fields
    /// <summary>
    /// Keys are account-number strings and values are Account objects; because the field is
    /// protected internal, subclasses and the same assembly can change it directly.
    /// </summary>
    protected internal Hashtable objAccounts;
    #endregion
    #region private methods
    private Account getAccount(string strAccountNum) {
      if (strAccountNum == null) {
        throw new BankOperationException(strAccountNum,
            "BankServer.getAccount()", "strAccountNum is null!");
      }
      if (!objAccounts.Contains(strAccountNum)) {
        throw new BankOperationException(strAccountNum,
            "BankServer.getAccount()", "strAccountNum does not exist!");
      }
      // createAccount stores only Account values, so the cast succeeds for the entries it added.
      return (Account)objAccounts[strAccountNum];
    }
    #endregion
  } // of class BankServer
} // of namespace SelveVia
