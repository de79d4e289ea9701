/*
 * Creates TransactionScope objects with read-uncommitted isolation and the default timeout, and
 * the caller owns and disposes each scope.
 */
using System.Transactions;

namespace LormeVan.BusinesLogic
{
    public static class TransactionBuilder
    {
        public static TransactionScope CreateReadUncommitted()
        {
            TransactionOptions Options = new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted, Timeout = TransactionManager.DefaultTimeout };
            // Joins an ambient transaction or starts a new one. Joining one with a different
            // isolation level throws. The work commits only if Complete is called before dispose.
            return new TransactionScope(TransactionScopeOption.Required, Options);
        }

        public static TransactionScope TransactionSuppress()
        {
            TransactionOptions Options = new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted, Timeout = TransactionManager.DefaultTimeout };
            // The enclosed code runs outside any ambient transaction.
            return new TransactionScope(TransactionScopeOption.Suppress, Options);
        }
    }
}
