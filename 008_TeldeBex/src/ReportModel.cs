/*
 * Declares the event handler signature that receives a sender and BusinessObjectEventArgs.
 */
namespace EntiretyObjects {
    public delegate void BusinessObjectEventHandler(object sender, BusinessObjectEventArgs e);
}
