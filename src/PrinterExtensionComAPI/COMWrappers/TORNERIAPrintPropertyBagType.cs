/*
 * Names one of three property bags, queue, driver or user, numbered 0 to 2; internal to this
 * assembly because no access modifier is given.
 */
namespace PrinterExtensionComAPI.COMWrappers
{
	enum TORNERIAPrintPropertyBagType
	{
        QueueProperties = 0,
        DriverProperties = 1,
        UserProperties = 2
    }
}
