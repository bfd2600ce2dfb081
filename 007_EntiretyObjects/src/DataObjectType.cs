/*
 * Twelve document kinds a data object can stand for; with no explicit values they are numbered 0
 * through 11 in declared order.
 */
namespace EntiretyObjects
{
    public enum DataObjectType
    {
        doMaterial,
        doMaterialSlip,
        doPurchDispatch,
        doSalesDispatch,
        doPurchInvoice,
        doSalesInvoice,
        doPurchOrderSlip,
        doSalesOrderSlip,
        doARAPVoucher,
        doSafeDepositTrans,
        doCQPnRoll,
        doDemand
    }
}
