/*
 * Declared in this namespace, so it is a different type from the System.ComponentModel delegate of
 * the same name.
 */
namespace Pridetro.SWMM.SwmmObjects
{
    public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e) ;
}
