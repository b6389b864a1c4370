/*
 * Same shape as the day handler, but a distinct delegate type, so the two are not interchangeable.
 */
namespace Dorrezo.Evlerio.Module.Appointment
{
    public delegate void WeekSelectedEventHandler(object sender, System.EventArgs e); 
}
