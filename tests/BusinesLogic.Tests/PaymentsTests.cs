/*
 * Tests payments, payment types and prepayments on a fresh TestDatabase. Two cases dispose the
 * database partway through: then UpdatePayment and DeletePayment must throw, while ChangeTypes
 * reports the failure by returning false. The third checks that the prepayment sum of one object
 * leaves other objects out.
 */
using System;
using Database.Tests;
using LormeVan.BusinesLogic;
using LormeVan.Database;
using Xunit;

namespace BusinesLogic.Tests
{
    public class PaymentsTests
    {
        [Fact]
        public void PaymentChangesFailWhenTheDatabaseIsGone()
        {
            using (var db = new TestDatabase())
            {
                Assert.True(db.Created);
                DatabaseManager.Init(db.Model);
                int id = Payments.InsertPayment((int)ECodeOperationType.Sale, "", 5, 1, 1, 100m, 1, 1);
                Assert.True(id > 0);
                // Disposing here makes the calls below run after the test database is gone.
                db.Dispose();

                Assert.ThrowsAny<Exception>(() => Payments.UpdatePayment(id, 150m, 1, DateTime.Now, "", ""));
                Assert.ThrowsAny<Exception>(() => Payments.DeletePayment(id));
            }
        }

        [Fact]
        public void ChangeTypesReportsAnEditThatWasNotSaved()
        {
            using (var db = new TestDatabase())
            {
                Assert.True(db.Created);
                DatabaseManager.Init(db.Model);
                var types = PaymentsTypes.GetTypes();
                // The edit changes only the DataTable in memory; ChangeTypes is then asked to save
                // it with no database.
                types.Rows[0]["Name"] = "Наличные";
                db.Dispose();

                Assert.False(new PaymentsTypes().ChangeTypes(types));
            }
        }

        [Fact]
        public void PrepaymentSumOfOneObjectLeavesOtherObjectsOut()
        {
            using (var db = new TestDatabase())
            {
                Assert.True(db.Created);
                DatabaseManager.Init(db.Model);
                // Partner 7 gets prepayments on two objects.
                Assert.True(new Prepayment { PartnerID = 7, ObjectID = 1, Sum = 100m }.Add());
                Assert.True(new Prepayment { PartnerID = 7, ObjectID = 2, Sum = 50m }.Add());

                // With object 1 only its 100 counts; with no object both add up, 100 + 50 = 150.
                Assert.Equal(100m, Prepayment.GetSum(7, 1));
                Assert.Equal(150m, Prepayment.GetSum(7));
            }
        }
    }
}
