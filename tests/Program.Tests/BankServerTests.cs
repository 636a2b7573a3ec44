/*
 * Checks BankServer's account rules, with one server per test that is disposed by using. The first
 * test takes one account from creation through pay-in, payout and deletion. The second breaks each
 * rule in turn and checks the AccountNum, Operation and Message of the BankOperationException
 * thrown.
 */
using SelveVia;
using Xunit;

namespace Tests
{
    public class BankServerTests
    {
        [Fact]
        public void AccountLivesThroughItsOperationsOnOneServer()
        {
            using (BankServer bs = new BankServer())
            {
                bs.createAccount("42");
                bs.payinAccount("42", 100);
                bs.payoutAccount("42", 30);
                // 100 paid in less 30 paid out leaves 70; paying out the other 70 brings the
                // balance to 0, which deleteAccount needs.
                Assert.Equal(70, bs.checkAccountBalance("42"));
                bs.payoutAccount("42", 70);
                bs.deleteAccount("42");
                // Once deleted, the number is unknown again, so a balance query throws.
                Assert.Throws<BankOperationException>(() => bs.checkAccountBalance("42"));
            }
        }

        [Fact]
        public void BankRulesRaiseBankOperationException()
        {
            using (BankServer bs = new BankServer())
            {
                BankOperationException ex = Assert.Throws<BankOperationException>(() => bs.createAccount(null));
                Assert.Null(ex.AccountNum);
                Assert.Equal("BankServer.createAccount()", ex.Operation);
                // A null number fails in the lookup that pay-in uses, so Operation names
                // getAccount, not payinAccount.
                ex = Assert.Throws<BankOperationException>(() => bs.payinAccount(null, 1));
                Assert.Equal("BankServer.getAccount()", ex.Operation);
                ex = Assert.Throws<BankOperationException>(() => bs.deleteAccount("1"));
                Assert.Equal("strAccountNum does not exist!", ex.Message);

                bs.createAccount("1");
                ex = Assert.Throws<BankOperationException>(() => bs.createAccount("1"));
                Assert.Equal("strAccountNum exists!", ex.Message);

                // Zero, negative and NaN amounts must each be refused by both pay-in and payout.
                foreach (double amount in new double[] { 0, -5, double.NaN })
                {
                    ex = Assert.Throws<BankOperationException>(() => bs.payinAccount("1", amount));
                    Assert.Equal("Account.putMoney", ex.Operation);
                    ex = Assert.Throws<BankOperationException>(() => bs.payoutAccount("1", amount));
                    Assert.Equal("Account.takeMoney", ex.Operation);
                }
                // None of the refused calls changed the balance, which is still the 0 it started
                // with.
                Assert.Equal(0, bs.checkAccountBalance("1"));

                // A payout may take the balance below zero, and only a balance of 0 closes.
                bs.payoutAccount("1", 0.5);
                Assert.Equal(-0.5, bs.checkAccountBalance("1"));
                ex = Assert.Throws<BankOperationException>(() => bs.deleteAccount("1"));
                Assert.Equal("AccountBalance not 0!", ex.Message);
                // Unlike the lookup failures above, this error carries the account number.
                Assert.Equal("1", ex.AccountNum);
            }
        }
    }
}
