/*
 * Defines an exception that carries the account number and operation name along with the message,
 * and an account whose balance starts at zero and changes through deposits and withdrawals of
 * positive amounts. Bad input raises that exception and leaves the balance unchanged.
 */
using System;

namespace SelveVia {
  public class BankOperationException : ApplicationException {
    public string AccountNum;
    public string Operation;

    public BankOperationException(string AccountNum, string Operation, string ErrMessage) : base(ErrMessage) {
      this.AccountNum = AccountNum;
      this.Operation = Operation;
    } // end of constructor
  } // end of BankOperationException

  // Bank account
  internal class Account {
    protected readonly string strAccountNum;
    protected double dblAccountBalance;

    // Constructor
    public Account(string strAccountNum) {
      // The exception is given the null account number itself, since that is the rejected value.
      if (strAccountNum is null)
        throw new BankOperationException(strAccountNum, "Account.Constructor",
          "strAccountNum is null!");
      this.strAccountNum = strAccountNum;
      dblAccountBalance = 0.0;
    } // end of constructor

    // Property getters
    public string AccountNum => strAccountNum;
    public double AccountBalance => dblAccountBalance;

    public void takeMoney(double dblMoney) {
      // Zero and negative amounts are refused. Any positive amount is subtracted without comparing
      // it to the balance, so the balance can drop below zero.
      if (dblMoney > 0)
        dblAccountBalance -= dblMoney;
      else
        throw new BankOperationException(strAccountNum,
          "Account.takeMoney", "dblMoney <= 0");
    } // end of takeMoney

    public void putMoney(double dblMoney) {
      if (dblMoney > 0)
        dblAccountBalance += dblMoney;
      else
        throw new BankOperationException(strAccountNum,
          "Account.putMoney", "dblMoney <= 0");
    } // end of putMoney

  }//  end of Account

}
