/*
 * An Image subclass that adds no members of its own.
 */
using Xamarin.Forms;

namespace TALVERIO.Mobi.Controls
{
    public class CycleImage : Image
    {
        
    }
}
