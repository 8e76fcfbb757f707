/*
 * The handler signature for events that pass NameChangedEventArgs.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public delegate void NameChangedEventHandler(object sender, NameChangedEventArgs e) ;
}
