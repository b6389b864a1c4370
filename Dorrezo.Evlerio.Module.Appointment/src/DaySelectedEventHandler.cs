/*
 * Defines a void handler type that takes a sender and plain EventArgs, which carry no data.
 */
namespace Dorrezo.Evlerio.Module.Appointment
{
    public delegate void DaySelectedEventHandler(object sender, System.EventArgs e); 
}
